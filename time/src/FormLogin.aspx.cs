/*
 * Drives the portal's sign-in page: on first load it builds the session's TimeTrack object,
 * refreshes the licence at most once a day, picks the UI language and may sign the user in
 * straight away from Windows authentication or from query-string credentials. A typed login goes
 * through cmdLogin_Click, and every route ends in doLogin. doLogin checks the user row, gathers
 * roles and functions, fills the session with user data and department and cost-center trees,
 * issues a forms-authentication cookie and redirects. Shared state lives in Session, mainly under
 * "_timeTrack" and "languageSession", and the thread culture is reset from the session language on
 * each request.
 */
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.Web;
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Collections;
using time.track.logic;
using Shared = time.track.utils.Shared;
using TimeLogic;
public class FormLogin : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.LinkButton LinkButtonPT;
    protected System.Web.UI.WebControls.LinkButton LinkButtonEN;
    protected System.Web.UI.WebControls.LinkButton LinkButtonFR;
    protected System.Web.UI.WebControls.LinkButton LinkButtonES;
    protected DevExpress.Web.ASPxTextBox txtBoxLogin1;
    protected DevExpress.Web.ASPxTextBox txtBoxPassword1;
    protected DevExpress.Web.ASPxImage imageClient;
    /// <summary>
    /// Shown only when TimeTrack reports a cloud install; doLogin then reads the account name from
    /// it to choose the customer database.
    /// </summary>
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxAccountID1;
    protected DevExpress.Web.ASPxButton ButtonOk;
    protected System.Web.UI.WebControls.HyperLink HyperLink1;

    /// <summary>
    /// Per-request values taken from the query string on the first GET. A new page instance serves
    /// each request, so they start empty on postbacks.
    /// </summary>
    private string urlaux = "";
    private string iVerify = "";
    private string iLogin = "";
    private string iPass = "";
    private string iClientID = "";
    /// <summary>
    /// Backed by the session slot "_timeTrack", so one TimeTrack object is shared by every request
    /// of the same session. The setter's Session.Add replaces any value already stored under the
    /// key.
    /// </summary>
    public TimeTrack _timeTrack
    {
        get
        {
            return (TimeTrack)Session["_timeTrack"];
        }
        set
        {
            Session.Add("_timeTrack", value);
        }
    }
    /// <summary>
    /// Holds either a culture name such as "pt-PT" or a short code such as "EN".
    /// setLanguageFromSelect accepts both forms.
    /// </summary>
    public string languageSession
    {
        get
        {
            return (string)Session["languageSession"];
        }
        set
        {
            Session.Add("languageSession", value);
        }
    }
    #region Web Form Designer generated code
    /// <summary>
    /// InitializeComponent must run before base.OnInit raises Init, so that Page_Init is already
    /// attached when the event fires.
    /// </summary>
    override protected void OnInit(EventArgs e)
    {
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    { 
        this.Load -= new System.EventHandler(this.Page_Load);
        this.Load += new System.EventHandler(this.Page_Load);
        this.Init -= new EventHandler(this.Page_Init);
        this.Init += new EventHandler(this.Page_Init);
    }
    /// <summary>
    /// Runs InitializeComponent a second time from the Init event. Each handler is removed before
    /// it is added, so Page_Load and Page_Init stay attached only once.
    /// </summary>
    void Page_Init(Object sender, EventArgs e)
    {
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        InitializeComponent();
    }
    #endregion
    /// <summary>
    /// Runs on every request. Setup and auto-login happen only on a first GET or when the session
    /// has lost its TimeTrack. The licence checks and the language resources are applied on
    /// postbacks as well. Any exception is logged and the page is rendered as it stands.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        
        try
        {
            // Enters setup when the session has no usable TimeTrack, for example after a session
            // timeout, and also on every fresh GET so that the language and the Active Directory
            // redirect are re-evaluated.
            if(_timeTrack==null || _timeTrack.Logic==null || (!IsCallback && !IsPostBack))
            {
                if (_timeTrack == null || _timeTrack.Logic == null)
                {

                    Shared.Log.Debug("initialize APP");
                    // The application root folder on disk. TimeTrack is built from it, and it also
                    // locates lastUpdate.txt and the bin folder below.
                    String path = Server.MapPath("~");
                    _timeTrack = new TimeLogic.TimeTrack(path, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

                    // A TimeTrack without Logic means no database is configured, so the user is
                    // sent to the database setup page. Redirect with false lets the request
                    // finish, and the return skips the rest of Page_Load.
                    if (_timeTrack.Logic == null)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Base de dados não configurada!</div>\");", true);
                        Response.Redirect("FormDatabase.aspx", false);
                        return;

                    }
                    // Licence permissions are stored on the parameters before anything else reads
                    // them; the BLOCK check further down depends on this value.
                    _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfo("Portal");
                    // Non-cloud installs load their parameters here. Cloud installs wait until
                    // doLogin knows the account and can connect to that account's database.
                    if (!_timeTrack.UseCloud)
                    {
                        _timeTrack.LoadParameters();

                    }
                    try
                    {
                        // Makes sure the path ends with a backslash so the file names can be
                        // appended directly. For example "C:\site" becomes "C:\site\".
                        if (!path.EndsWith("\\"))
                        {
                            path += "\\";
                        }
                        // lastUpdate.txt holds the date of the last licence refresh. If it parses
                        // to today's date the refresh is skipped, unless the licence reports that
                        // it still needs registration. A missing or unparsable file forces a
                        // refresh.
                        bool needToUpdateLicence = true;
                        DateTime dt;
                        if (System.IO.File.Exists(path + "lastUpdate.txt") && DateTime.TryParse(File.ReadAllText(path + "lastUpdate.txt"), out dt))
                        {
                            if (dt.Date == DateTime.Now.Date)
                            {
                                needToUpdateLicence = false;
                            }
                        }
                        if (needToUpdateLicence || (time.track.framework.Licence.NeedToRegister()))
                        {

                            // The licence refresh writes into the bin folder. The date stamp is
                            // written only if timetrack.license exists afterwards, so a refresh
                            // that produces no file is tried again at the next setup.
                            _timeTrack.fLicence.UpdateLicence(path + "bin\\");
                            if (System.IO.File.Exists(path + "bin\\timetrack.license"))
                            {
                                System.IO.File.WriteAllText(path + "lastUpdate.txt", Utils.DateTimeNowToString());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Licence refresh failures are only logged, and the login page continues
                        // with whatever licence information is already loaded.
                        Shared.Log.Error("", ex);

                    }

                }
                bool manual = false;
                // "?manual=true" bypasses the Active Directory login page. Values other than true
                // or false (any case) make Convert.ToBoolean throw, which ends Page_Load in the
                // outer catch.
                if(Request.QueryString["manual"] != null)
                {
                    manual=Convert.ToBoolean(Request.QueryString["manual"].ToString());
                }
                // On-premise installs configured for the Active Directory login page redirect
                // there unless the manual flag was set.
                if (!_timeTrack.UseCloud && _timeTrack.Logic.Parameters.ParametersDto.ShowActiveDirectoryLoginPage && !manual)
                {
                    Response.Redirect("FormLoginActiveDirectory.aspx",false);
                    return;
                }
                // The default language comes from the parameters only when the session has none,
                // so a language chosen with the link buttons survives later GETs.
                if (Session["languageSession"] == null)
                {
                    Session.Add("languageSession", _timeTrack.Logic.Parameters.GetStringLanguage(_timeTrack.Logic.Parameters.Language));
                }
                if (languageSession != null)
                {
                    // Maps full culture names to the short codes the link buttons store. For
                    // example "en-GB" becomes "EN". Other values, such as "es-ES", are kept as
                    // they are and are still recognised by setLanguageFromSelect.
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


            // Checked on every request, postbacks included. A blocked licence sends the browser to
            // an external site, so the page is never usable.
            if (_timeTrack.Logic.Parameters.TimeTrackPermitions.AppVersionType == time.track.logic.Version.VersionType.BLOCK)
            {

                Shared.Log.Debug("Licence BLOCK");
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar a aplicação! Contacte o fornecedor!</div>\");", true);
                Response.Redirect("http://www.google.com");
                return;
            }


            // Without the portal module the page stays displayed with an alert, but its inputs and
            // button are disabled. The return also skips loadLanguageResources on this path.
            if (_timeTrack.fLicence.ModulePortal == false)
            {

                Shared.Log.Debug("module portal is not enabled");
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar o Portal! Contacte o fornecedor!</div>\");", true);
                ButtonOk.Enabled = false;
                txtBoxLogin1.Enabled = false;
                txtBoxPassword1.Enabled = false;
                ASPxTextBoxAccountID1.Enabled = false;
                return;

            }

            // Auto-login and the account-field setup run only on the first GET and never on
            // postbacks or callbacks.
            if (!IsCallback && !IsPostBack)
            {
                try
                {
                    // iVerify acts as the switch for query-string login. Any exception while
                    // reading or decrypting these values clears it, so no automatic login is
                    // attempted.
                    if (Request.QueryString["iVerify"] != null)
                    {
                        iVerify = Request.QueryString["iVerify"].ToString();
                    }
                    if (Request.QueryString["iLogin"] != null)
                    {
                        iLogin = Request.QueryString["iLogin"].ToString();
                    }
                    if (Request.QueryString["iPass"] != null)
                    {
                        Shared.Log.Debug("Password received");
                        // The password arrives AES-encrypted and base64-encoded. Bad base64 throws
                        // and lands in the catch below. A failed decryption instead returns the
                        // text "keyError", which then goes to doLogin as the password.
                        iPass = DecryptStringAES(Request.QueryString["iPass"].ToString());
                        Shared.Log.Debug("Password decrypted");

                    }
                    if (Request.QueryString["iClientID"] != null)
                    {
                        iClientID = Request.QueryString["iClientID"].ToString();
                    }
                }
                catch
                {
                    iVerify = "";
                }



                if (Request.QueryString["ReturnUrl"] != null)
                {
                    // Kept only to detect a return from LogOut.aspx; doLogin reads ReturnUrl again
                    // itself for the redirect.
                    urlaux = Request.QueryString["ReturnUrl"].ToString();
                }

                if (_timeTrack.IsCloud())
                {
                    ASPxTextBoxAccountID1.Visible = true;
                    imageClient.Visible = true;
                }

                // Windows-authentication login is skipped when the user comes back from
                // LogOut.aspx; otherwise they would be signed straight back in.
                if (_timeTrack.Logic.Parameters.ParametersDto.LoginAD && !urlaux.Contains("LogOut.aspx"))
                {

                    String AUTH_USER = string.Empty;
                    AUTH_USER = Request.ServerVariables.Get("AUTH_USER");

                    // Logs every server variable for diagnosis. Names containing PASSWORD, COOKIE
                    // or AUTHORIZATION, and the ALL_HTTP and ALL_RAW aggregates, are left out of
                    // the log.
                    foreach(string key in Request.ServerVariables)
                    {
                        if (key.Contains("PASSWORD") || key.Contains("COOKIE") || key.Contains("AUTHORIZATION") || key == "ALL_HTTP" || key == "ALL_RAW")
                        {
                            continue;
                        }

                        Shared.Log.Debug(key + ": " + Request[key]);
                    }

                    Shared.Log.Debug("AUTH_USER " + AUTH_USER);
                    // get current person
                    if (AUTH_USER != null && AUTH_USER != "")
                    {
                        // An authenticated Windows user is looked up by name only. The empty
                        // password is not checked because loginAD makes doLogin call getUsersAD.
                        doLogin(AUTH_USER, "", true);
                    }
                }

                if (iVerify != "")
                {
                    // The form is filled before the attempt, so if the login fails the user sees
                    // the received credentials and can resubmit with the button.
                    txtBoxLogin1.Text = iLogin;
                    txtBoxPassword1.Text = iPass;
                    ASPxTextBoxAccountID1.Text = iClientID;
                    doLogin(iLogin, iPass, false);

                }
            }

            // Runs on postbacks too, so the thread culture and control texts follow the session
            // language on every request.
            loadLanguageResources();

        }
        catch(Exception ex)
        {
            Shared.Log.Error("Error on login page: "+ex.Message, ex);
        }
    }
    /// <summary>
    /// Decodes base64 text and decrypts it with a fixed key. The same UTF-8 text supplies both the
    /// key and the IV, so the IV always equals the key.
    /// </summary>
    public static string DecryptStringAES(string cipherText)
    {

        var keybytes = Encoding.UTF8.GetBytes("REPLACE_ME_KEY16");
        var iv = Encoding.UTF8.GetBytes("REPLACE_ME_KEY16");

        var encrypted = Convert.FromBase64String(cipherText);
        var decriptedFromJavascript = DecryptStringFromBytes(encrypted, keybytes, iv);
        return decriptedFromJavascript;
    }

    /// <summary>
    /// Decrypts AES data in CBC mode with PKCS7 padding and reads the result as text through a
    /// StreamReader (UTF-8 unless a byte-order mark says otherwise). Empty or null inputs throw
    /// ArgumentNullException. Any failure during decryption, such as wrong padding, returns
    /// "keyError" instead of throwing.
    /// </summary>
    private static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
    {
        if (cipherText == null || cipherText.Length <= 0)
            throw new ArgumentNullException("cipherText");
        if (key == null || key.Length <= 0)
            throw new ArgumentNullException("key");
        if (iv == null || iv.Length <= 0)
            throw new ArgumentNullException("key");

        // Declare the string used to hold
        // the decrypted text.
        string plaintext = null;

        // Create an RijndaelManaged object
        // with the specified key and IV.
        using (var rijAlg = new RijndaelManaged())
        {
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;
            rijAlg.FeedbackSize = 128;

            rijAlg.Key = key;
            rijAlg.IV = iv;

            // Create a decrytor to perform the stream transform.
            ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
            try
            {
                // Create the streams used for decryption.
                using (var msDecrypt = new MemoryStream(cipherText))
                {

                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {

                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            catch
            {
                // The marker text goes back to the caller as if it were the password, so the login
                // attempt that follows simply fails.
                plaintext = "keyError";
            }
        }

        return plaintext;
    }



    /// <summary>
    /// setLanguageFromSelect must run first, because the Resx properties are resolved against the
    /// current UI culture. The four control texts then come out in the selected language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ButtonOk.Text = time.track.logic.Resources.Localization.Resx.Enter;
        txtBoxLogin1.NullText = time.track.logic.Resources.Localization.Resx.User;
        txtBoxPassword1.NullText = time.track.logic.Resources.Localization.Resx.Password;
        HyperLink1.Text = time.track.logic.Resources.Localization.Resx.DontKnowYourPassword;
    }

    /// <summary>
    /// Sets both the formatting culture and the UI culture from the session language. Checks run in
    /// order: English, then French, then Spanish, and Portuguese is the fallback. Examples: "EN"
    /// and "en-GB" give en-GB, and "es-ES" matches EndsWith("ES") and gives es-ES. A null
    /// languageSession throws inside the tests and also falls back to pt-PT.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        try
        {


            if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-GB");
            }
            else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("fr-FR");
            }
            else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("es-ES");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("es-ES");
            }

            else
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("pt-PT");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("pt-PT");
            }
        }
        catch
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("pt-PT");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("pt-PT");
        }
    }

    /// <summary>
    /// The culture set here is replaced inside loadLanguageResources by setLanguageFromSelect,
    /// which reads the stored short code. What counts is the session value, and it persists for
    /// later requests.
    /// </summary>
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-PT");
            languageSession = "PT";
            loadLanguageResources();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Although en-US is set first, the stored "EN" makes setLanguageFromSelect switch the thread
    /// to en-GB.
    /// </summary>
    protected void LinkButtonEN_Click(object sender, EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            languageSession = "EN";
            loadLanguageResources();

        }
        catch { }
    }

    /// <summary>
    /// Stores "FR"; loadLanguageResources then applies fr-FR to the thread and relabels the
    /// controls.
    /// </summary>
    protected void LinkButtonFR_Click(object sender, EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            languageSession = "FR";
            loadLanguageResources();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Stores "ES", which setLanguageFromSelect maps to es-ES on this and every later request.
    /// </summary>
    protected void LinkButtonES_Click(object sender, EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            languageSession = "ES";
            loadLanguageResources();
        }
        catch
        {
        }
    }



    /// <summary>
    /// Encrypts text with TripleDES in ECB mode. The 16-byte MD5 hash of a fixed ASCII key is used
    /// as the TripleDES key. The input is read as ASCII and the output is base64.
    /// </summary>
    internal string Encript(string word)
    {
        string Key = "PASSWORD_ALGORITHM_KEY_PLACEHOLDER";

        MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
        byte[] data = hashmd5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(Key));

        hashmd5.Clear();


        TripleDESCryptoServiceProvider tripleandDes = new TripleDESCryptoServiceProvider();

        tripleandDes.Key = data;
        tripleandDes.Mode = CipherMode.ECB;

        byte[] texto = System.Text.Encoding.ASCII.GetBytes(word);

        return Convert.ToBase64String(tripleandDes.CreateEncryptor().TransformFinalBlock(texto, 0, texto.Length));
    }

    /// <summary>
    /// Fills the session language from the configured parameters only when it is missing. Failures,
    /// such as a TimeTrack without Logic, are logged, and the session is left without a language.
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
        catch (Exception e)
        {
            Shared.Log.Error("", e);
        }
    }
    /// <summary>
    /// Validates the form in order (user, password, then the account when cloud) and shows the
    /// first missing-field message. The login is trimmed, but the password is passed unchanged.
    /// </summary>
    protected void cmdLogin_Click(object sender, EventArgs e)
    {
        try
        {
            if (txtBoxLogin1.Text == string.Empty)
            {
                SetErrMsg(time.track.logic.Resources.Localization.Resx.EnterUser);
                return;
            }

            if (txtBoxPassword1.Text == string.Empty)
            {
                SetErrMsg(time.track.logic.Resources.Localization.Resx.EnterPassword);
                return;
            }

            if(_timeTrack.IsCloud() && ASPxTextBoxAccountID1.Text==string.Empty)
            {
                SetErrMsg(time.track.logic.Resources.Localization.Resx.EnterAccountId);
                return;
            }

            doLogin(txtBoxLogin1.Text.Trim(), txtBoxPassword1.Text,false);
        }
        catch (Exception ex)
        {
            Shared.Log.Error("cmdLogin_Click: ", ex);
        }
    }


    /// <summary>
    /// Signs a user in from a login name, with either a password check or an Active Directory
    /// lookup. It checks the user row, derives role-based flags, fills the session and the
    /// department and cost-center trees, audits the result, issues the forms cookie and redirects.
    /// Every failure shows an alert and writes a login-error audit. Because it both redirects and
    /// writes alerts, it runs within a page request.
    /// </summary>
    protected void doLogin(string login,string password,bool loginAD)
    {
        try
        {
            // Single quotes are removed from the login before it is used for lookups, logging and
            // auditing. For example "o'neil" becomes "oneil".
            login = login.Replace("'","");
            Shared.Log.Debug("Session");
            GetLanguageSession();
            // Without a session language the attempt stops silently, with no alert and no audit.
            if (Session["languageSession"] == null)
            {
                Shared.Log.Debug("language session is null");
                return;
            }

            languageSession = Session["languageSession"].ToString();
            if (_timeTrack.IsCloud())
            {

               
                Shared.Log.Debug("Cloud");

                // The account name is stored in the session first, and then a fresh TimeTrack
                // replaces the session one. An empty connection string on that new object is
                // treated as an unknown account.
                Session.Add("CloudAccountID",ASPxTextBoxAccountID1.Text.Trim());
                _timeTrack = new TimeTrack(Server.MapPath("~"), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                if (_timeTrack.Logic.DbMethods.ConnectionString == "")
                {
                    Shared.Log.Debug("Cloud client not found: " + ASPxTextBoxAccountID1.Text);
                    SetErrMsg("Não foi encontrada a conta com o nome " + HttpUtility.HtmlEncode(ASPxTextBoxAccountID1.Text.Trim()) + "!");
                    return;
                }
                _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfo("Portal");
                // The cloud licence for the account overwrites the generic portal licence assigned
                // on the line above, and it is the value that remains.
                _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfoCloud(ASPxTextBoxAccountID1.Text.Trim(), _timeTrack.Logic, "Portal");

                // The account expires only when its expiry date is strictly before today, so it
                // still works on the expiry date itself.
                if (_timeTrack.fLicence.UpdateExpiringDate.Date < DateTime.Now.Date)
                {
                    Shared.Log.Debug("Cloud client date expired: " + ASPxTextBoxAccountID1.Text);
                    SetErrMsg("A utilização desta conta expirou!");
                    return;
                }
                if(!_timeTrack.fLicence.TimeCloud)
                {
                    Shared.Log.Debug("Cloud client, does not have permission to open time: " + ASPxTextBoxAccountID1.Text);
                    SetErrMsg("Não tem permissão para utilizar a versão time da Cloud!");
                    return;
                }
                // Parameters for the cloud account are loaded only after the account, licence and
                // cloud permission have all passed.
                _timeTrack.LoadParameters();

            }


            BasePage.LogIn();
           
            // Records the portal version, hardware id and portal URL on every attempt, before the
            // credentials are checked.
            _timeTrack.Logic.DbMethods.UpdateAppsVersion("Portal", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), time.track.framework.Licence.GetHardwareID(), _timeTrack.PortalUrl);
            DataTable login_dt = null;
            Shared.Log.Debug("Login: " + login);
            if(loginAD)
            {
                // Copy detaches the user rows from whatever table the lookup returned. A null
                // result here would throw at Copy and end up in the outer catch.
                login_dt = _timeTrack.Logic.DbMethods.getUsersAD(login).Copy();

            }
            else
            {
                login_dt = _timeTrack.Logic.DbMethods.getUsers(login, password).Copy();
            }

            if (login_dt != null)
            {

                if (login_dt.Rows.Count > 0)
                {
                    // Only the first matching row is used. An inactive user is always refused. A
                    // disabled user is refused unless the row's employee id equals
                    // Oids.oidEmployee.
                    if (!Convert.ToBoolean(login_dt.Rows[0]["active"]) ||
                        (!Convert.ToBoolean(login_dt.Rows[0]["enable"]) && login_dt.Rows[0]["idEmployees"].ToString()!=Oids.oidEmployee) )
                    {
                        Shared.Log.Info("User without permissions " + login);
                        SetErrMsg(time.track.logic.Resources.Localization.Resx.ItHasNoApplicationAccessPermissions);
                        return;
                    }
                    string idUser = login_dt.Rows[0]["idUsers"].ToString();
                    Shared.Log.Info("Login success: " + login);

                    bool automaticApproval = true;
                    DataTable dt = _timeTrack.Logic.DbMethods.GetUserRoles(idUser);
                    DataTable dtFuncoes = _timeTrack.Logic.DbMethods.GetUserFunctions(idUser);
                    string strRoles = string.Empty;
                    ArrayList roles = new ArrayList();
                    ArrayList functions = new ArrayList();
                    DataTable dtRolesFunctions = new DataTable();
                    // These per-user flags come from the user row. A database null in any of them
                    // makes Convert.ToBoolean throw, and the attempt then ends in the outer catch
                    // as an error.
                    bool need2FA = Convert.ToBoolean(login_dt.Rows[0]["need2FA"]);
                    bool allReasonsAvailable = Convert.ToBoolean(login_dt.Rows[0]["allReasonsAvailable"]);
                    bool allSectorsAvailable = Convert.ToBoolean(login_dt.Rows[0]["allSectorsAvailable"]);
                    bool allScalesAvailable = Convert.ToBoolean(login_dt.Rows[0]["allScalesAvailable"]);
                    bool showAllTasks = Convert.ToBoolean(login_dt.Rows[0]["showAllTasks"]);
                    bool allowCloseTasks = Convert.ToBoolean(login_dt.Rows[0]["allowCloseTasks"]);
                    bool showAllSectorOnSectorsAddMovements = Convert.ToBoolean(login_dt.Rows[0]["showAllSectorOnSectorsAddMovements"]);
                    bool notAppearOnSectorsAddMovements = Convert.ToBoolean(login_dt.Rows[0]["notAppearOnSectorsAddMovements"]);

                    bool onlyIsData=false;
                    bool adminApproval = true;
                    bool isAdmin=false;
                    int onlyIsDataVal=-1;
                    // -1 in adminApproval means "derive from the roles"; it is resolved just after
                    // the role loop.
                    int adminApprovalInt = Convert.ToInt32(login_dt.Rows[0]["adminApproval"]);
                    // Builds the comma-separated role list for the auth ticket (roles A then B
                    // give "A,B") and collects function ids from every role. An admin role
                    // contributes all functions. Duplicates are kept. dtRolesFunctions ends up
                    // holding the functions of the last role only, and onlyIsDataVal likewise
                    // takes the last role's value.
                    foreach (DataRow r in dt.Rows)
                    {
                        if (strRoles.Length > 0)
                        {
                            strRoles += ",";
                        }
                        strRoles += r["idRoles"].ToString();
                        roles.Add(r["idRoles"].ToString());
                        onlyIsDataVal = Convert.ToInt32(r["onlyIsData"]);
                        
                        
                        if (r["idRoles"].ToString() == Oids.oidRolesAdmin)
                        {
                            //Admin
                            dtRolesFunctions = _timeTrack.Logic.DbMethods.GetAllFunctions();
                            isAdmin = true;
                        }
                        else
                        {
                            dtRolesFunctions = _timeTrack.Logic.DbMethods.GetRoleFunctions(r["idRoles"].ToString());
                        }
                        foreach (DataRow row in dtRolesFunctions.Rows)
                        {
                            functions.Add(row["idFunctions"].ToString());
                        }
                    }
                    // Resolves the -1 setting: 1 if any of the user's roles is the admin role,
                    // otherwise 0. This value feeds the session and the final AutUser.
                    if (adminApprovalInt == -1)
                    {
                        if (roles.Contains(Oids.oidRolesAdmin))
                        {
                            adminApprovalInt = 1;
                        }
                        else
                        {
                            adminApprovalInt = 0;
                        }
                    }
                    // Derives the flags for the first AutUser. Unlike the loop above, these look
                    // only at the first role row. If this block fails it is logged, and the
                    // defaults stay in place (automatic approval on, admin approval on, onlyIsData
                    // off).
                    try
                    {
                        automaticApproval = Convert.ToBoolean(login_dt.Rows[0]["automaticApproval"]);
                        if (Convert.ToInt32(login_dt.Rows[0]["adminApproval"]) == -1)
                        {
                            if (dt.Rows.Count > 0 && dt.Rows[0]["idRoles"].ToString() == Oids.oidRolesAdmin)
                            {
                                adminApproval = true;
                            }
                            else
                            {
                                adminApproval = false;
                            }
                        }
                        else
                        {
                            adminApproval = Convert.ToBoolean(login_dt.Rows[0]["adminApproval"]);
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {

                            // -1 means derive from the role: the first role being one of the two
                            // employee roles makes the user data-only.
                            if (Convert.ToInt32(dt.Rows[0]["onlyIsData"]) == -1)
                            {
                                if (dt.Rows[0]["idRoles"].ToString() == Oids.oidRolesEmployee || dt.Rows[0]["idRoles"].ToString() == Oids.oidRolesEmployeeMarketing)
                                {
                                    onlyIsData = true;
                                }
                                else
                                {
                                    onlyIsData = false;
                                }
                            }
                            else
                            {
                                onlyIsData = Convert.ToBoolean(dt.Rows[0]["onlyIsData"]);
                            }

                            

                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("", ex);
                    }
                    // A first AutUser is set so that LoadParameters can run with a known user. It
                    // is replaced after the audit with the values resolved from all roles.
                    _timeTrack.Logic.Parameters.UserAutentication = new AutUser(idUser, login, dt, dtFuncoes, dtRolesFunctions, onlyIsData, automaticApproval, adminApproval, login_dt.Rows[0]["idEmployees"].ToString(),need2FA,allReasonsAvailable,allSectorsAvailable,allScalesAvailable,showAllTasks,allowCloseTasks,showAllSectorOnSectorsAddMovements,notAppearOnSectorsAddMovements);
                    // Runs after UserAutentication is set and before AllAuxTab departments and
                    // employees are read into the session and the trees below.
                    _timeTrack.LoadParameters();
                    DataTable dtEmployee = _timeTrack.Logic.DbMethods.getEmployee(login_dt.Rows[0]["idEmployees"].ToString(),false);
                    Session.Add("Password", "Lame!");
                    Session.Add("UserId", idUser);
                    Session.Add("usernameLoggedUser", login);
                    Session.Add("Login", login);
                    Session.Add("dtEmployee", dtEmployee);
                    Session.Add("dtEmployeeDepartments", _timeTrack.Logic.Parameters.AllAuxTab.Departments);
                    Session.Add("IdEmployees", login_dt.Rows[0]["idEmployees"].ToString());
                    Session.Add("automaticApproval", Convert.ToBoolean(login_dt.Rows[0]["automaticApproval"]));
                    Session.Add("changePasswordNextLogin", Convert.ToBoolean(login_dt.Rows[0]["changePasswordNextLogin"]));
                   

                    string userDetail = login_dt.Rows[0]["name"].ToString();

                    // Cloud sessions show the account next to the name. For example, name "J. Doe"
                    // and account "acme" give "J. Doe (acme)".
                    if (_timeTrack.IsCloud())
                    {
                        userDetail = userDetail + " (" + ASPxTextBoxAccountID1.Text.Trim() + ")";
                        Session.Add("ClientID", ASPxTextBoxAccountID1.Text.Trim());
                    }
                    Session.Add("userDetail", userDetail);

                    // Stores the CSS of the employee's nearest department that has one under
                    // "CompanyCSS", or an empty string.
                    GetTopDepartment(login_dt.Rows[0]["idEmployees"].ToString());
                    string listDepartments = "";

                    // Non-admins get a quoted, comma-separated list of their visible department
                    // ids, for example "'a', 'b'". Admins get an empty string. A non-admin with no
                    // departments gets a single fixed id, so the list is never empty for them.
                    if (!isAdmin)
                    {
                        foreach (DataRow d in _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows)
                        {
                            if (listDepartments != "")
                            {
                                listDepartments += ", ";
                            }
                            listDepartments += string.Format("'{0}'", d["idDepartment"]);
                        }

                        if (listDepartments == "")
                        {
                            listDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
                        }
                    }

                    Session.Add("ListDepartments", listDepartments);
                    Session.Add("dtEmployeeEmployees", _timeTrack.Logic.Parameters.AllAuxTab.Employees.Copy());

                    // Same rule as adminApprovalInt: -1 becomes 1 when any role is an employee
                    // role and 0 otherwise.
                    if (onlyIsDataVal == -1)
                    {
                        if (roles.Contains(Oids.oidRolesEmployee) || roles.Contains(Oids.oidRolesEmployeeMarketing))
                        {
                            onlyIsDataVal = 1;
                        }
                        else
                        {
                            onlyIsDataVal = 0;
                        }
                    }
                    Session.Add("IsAdmin", isAdmin);
                    Session.Add("OnlyIsData", Convert.ToBoolean(onlyIsDataVal));
                    Session.Add("AdminApproval", Convert.ToBoolean(adminApprovalInt));

                    

                    Session.Add("Roles",roles);
                    Session.Add("Functions", functions);


                    // A user whose roles grant no function is turned away at this point, after the
                    // session has been filled. The fields are cleared, and no auth cookie or
                    // redirect is issued.
                    if (functions.Count == 0)
                    {
                        txtBoxLogin1.Text = string.Empty;
                        txtBoxPassword1.Text = string.Empty;
                        Shared.Log.Info("User does not have any function: " + login);
                        SetErrMsg(time.track.logic.Resources.Localization.Resx.ItHasNoApplicationAccessPermissions);
                        return;
                    }





                    string modulo = login;
                    string objectivoOperacao = login;
                    string descricao = login;
                    string valor = login;
                    // Success audit, with the login used as module, operation, description and
                    // value.
                    _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLogin, modulo, objectivoOperacao, descricao, valor, idUser,"Portal");


                    // Final user object. It has no function table and uses flags resolved from all
                    // roles (adminApprovalInt and onlyIsDataVal) rather than the first-role values
                    // used above.
                    _timeTrack.Logic.Parameters.UserAutentication = new AutUser(idUser, login, dt, null, dtRolesFunctions, Convert.ToBoolean(onlyIsDataVal), Convert.ToBoolean(login_dt.Rows[0]["automaticApproval"]), Convert.ToBoolean(adminApprovalInt), login_dt.Rows[0]["idEmployees"].ToString(), need2FA, allReasonsAvailable, allSectorsAvailable, allScalesAvailable, showAllTasks, allowCloseTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements);


                    //Departments
                    DataTable dtDepartments = new DataTable();
                    // Each tree is a flat parent/child table: idFather links a row to its parent's
                    // id, and name is the label. Tree controls on other pages can bind it
                    // directly.
                    dtDepartments.Columns.Add("idFather", typeof(String));
                    dtDepartments.Columns.Add("id", typeof(String));
                    dtDepartments.Columns.Add("name", typeof(String));
                    // Synthetic root row with an empty parent. Every department reached from
                    // Oids.oidDepartment is added below it in depth-first order.
                    dtDepartments.Rows.Add("", Oids.oidDepartment, time.track.logic.Resources.Localization.Resx.AllM);
                    PopulateTree(false, Oids.oidDepartment, ref dtDepartments);
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows.Count; i++)
                    {
                        // Adds departments not yet in the tree whose father is not itself a
                        // department (orphans), hangs them under the root, and then walks their
                        // subtrees. For example, a department whose idFather is missing from
                        // Departments appears as a direct child of the root.
                        if (_timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment && dtDepartments.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString())).Length == 0 && _timeTrack.Logic.Parameters.AllAuxTab.Departments.Select(String.Format("idDepartment = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idFather"].ToString())).Length==0)
                        {
                            dtDepartments.Rows.Add(Oids.oidDepartment, _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["name"].ToString());
                            PopulateTree(false, _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), ref dtDepartments);
                        }

                    }

                    // A copy is stored because the same table is cleared and rebuilt for the next
                    // tree.
                    Session.Add("dtDepartmentsTree", dtDepartments.Copy());

                    dtDepartments.Rows.Clear();
                    dtDepartments.Rows.Add("", Oids.oidDepartment, time.track.logic.Resources.Localization.Resx.AllM);
                    // Second pass, with populateEmployees set, so each department's employees
                    // follow its subdepartments.
                    PopulateTree(true, Oids.oidDepartment, ref dtDepartments);
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows.Count; i++)
                    {
                        if (_timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment && dtDepartments.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString())).Length == 0 && _timeTrack.Logic.Parameters.AllAuxTab.Departments.Select(String.Format("idDepartment = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idFather"].ToString())).Length == 0)
                        {
                            dtDepartments.Rows.Add(Oids.oidDepartment, _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["name"].ToString());
                            PopulateTree(true, _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), ref dtDepartments);
                        }

                    }
                    // Any employee not already placed, for example one whose department is not in
                    // the tree, is attached directly under the root with the label "number -
                    // name".
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows.Count; i++)
                    {
                        if (dtDepartments.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString())).Length == 0)
                        {
                            dtDepartments.Rows.Add(Oids.oidDepartment, _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["number"].ToString() + " - " + _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["name"].ToString());
                        }

                    }


                    Session.Add("dtDepartmentsEmployeesTree", dtDepartments.Copy());


                    //Cost Centers
                    DataTable dtTask =_timeTrack.Logic.DbMethods.getAllTaskManagement("",false,idUser,true,false,false);
                    dtDepartments.Rows.Clear();

                    dtDepartments.Rows.Add("", Oids.oidCostCenter, time.track.logic.Resources.Localization.Resx.AllM);
                    PopulateTreeCostCenter(false, Oids.oidCostCenter, ref dtDepartments, dtTask);
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count; i++)
                    {
                        // Unlike departments there is no parent check here: any cost center not
                        // reached from the root, together with its subtree, is attached directly
                        // under the root.
                        if (_timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString() != Oids.oidCostCenter && dtDepartments.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString())).Length == 0)
                        {
                            dtDepartments.Rows.Add(Oids.oidCostCenter, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["name"].ToString());
                            PopulateTreeCostCenter(false, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), ref dtDepartments, dtTask);
                        }

                    }

                    Session.Add("dtCostCenterTree", dtDepartments.Copy());

                    dtDepartments.Rows.Clear();
                    dtDepartments.Rows.Add("", Oids.oidCostCenter, time.track.logic.Resources.Localization.Resx.AllM);
                    PopulateTreeCostCenter(true, Oids.oidCostCenter, ref dtDepartments, dtTask);
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count; i++)
                    {
                        // For the task tree, a cost center is added only if it or a descendant has
                        // at least one task, so branches without tasks are omitted.
                        if (_timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString() != Oids.oidCostCenter && dtDepartments.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString())).Length == 0 && HasChildTask(dtTask,_timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString()))
                        {
                            dtDepartments.Rows.Add(Oids.oidCostCenter, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["name"].ToString());
                            PopulateTreeCostCenter(true, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), ref dtDepartments, dtTask);
                        }

                    }

                    Session.Add("dtCostCenterTasksTree", dtDepartments.Copy());

                    // Dashboard is the default. Without the dashboard function, the first function
                    // found in this order picks the page. If none matches, the dashboard stays
                    // even though it is not granted.
                    string homePage = "../Common/Dashboard.aspx";
                    if (!functions.Contains(Oids.oidFunctionstimetrackPortalDashboard))
                    {
                        if (functions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
                        {
                            //presenças
                            homePage = "../Employees/EmployeeMovements.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalMovimentsRead))
                        {
                            //movimentos
                            homePage = "../Employees/Default.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalDayResume))
                        {
                            //resumo NEW
                            homePage = "../Employees/EmployeeWorkResumeNew.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalMonthResume))
                        {
                            //resumo
                            homePage = "../Employees/EmployeeWorkResume.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalTrackingRequests))
                        {
                            //consulta pedidos
                            homePage = "../WorkFlow/ConsultTrackingRequests.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalAbsencesRead))
                        {
                            //consulta ausências
                            homePage = "../WorkFlow/FormConsultAbsences.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalVacationsRead))
                        {
                            //férias
                            homePage = "../WorkFlow/Vacations.aspx";
                        }

                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsChangePassword))
                        {
                            //conta
                            homePage = "../Common/EditAcount.aspx";
                        }
                        else if (functions.Contains(Oids.oidFunctionstimetrackPortalMaterialRequisition))
                        {
                            //Pedidos de material
                            homePage = "../MaterialRequest/MaterialRequestList.aspx";
                        }
                    }
                    Session.Add("homeUrl", homePage);





                    // Version 1 ticket named after the login, valid for one month and persistent.
                    // Its user data carries the comma-separated role ids built above.
                    FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(
                    1,
                    login,
                    DateTime.Now,
                    DateTime.Now.AddMonths(1),
                    true,
                    strRoles,
                    FormsAuthentication.FormsCookiePath);

                    // Encrypt the ticket.
                    string encTicket = FormsAuthentication.Encrypt(ticket);

                    // Create the cookie
                    HttpCookie faCookie = new HttpCookie(FormsAuthentication.FormsCookieName, encTicket);
                    // The ticket is persistent, so the cookie gets the ticket's expiry and
                    // survives closing the browser.
                    if (ticket.IsPersistent)
                    {
                        faCookie.Expires = ticket.Expiration;
                    }
                    Response.Cookies.Add(faCookie);

                    Session.Add("timeTrackLogic", _timeTrack);
                    Session.Add("StartDateFilters", Utils.appStartDate);
                    Session.Add("EndDateFilters", Utils.appEndDate);
                    string returnUrl="";
                    try
                    {
                        if (Request.QueryString["ReturnUrl"] != null)
                        {
                            returnUrl = Request.QueryString["ReturnUrl"].ToString();
                        }
                    }
                    catch
                    {
                        returnUrl = "";
                    }
                    // Redirect priority: a forced password change, then the home page for empty,
                    // logout, Default.aspx or root return URLs, then the return URL's last two
                    // segments.
                    if (Convert.ToBoolean(login_dt.Rows[0]["changePasswordNextLogin"]))
                    {
                        Page.Response.Redirect("../Common/EditAcount.aspx", false);

                    }
                    else if (returnUrl == "" || returnUrl.Contains("LogOut") || returnUrl.Contains("Default.aspx") || returnUrl == "/")
                    {
                        Page.Response.Redirect(homePage, false);
                    }
                    else
                    {
                        // Keeps only the folder and page, relative to the site. For example
                        // "/time/Employees/Vacations.aspx" splits into 4 parts and gives
                        // "../Employees/Vacations.aspx". "/x.aspx" splits into 2 parts and goes to
                        // the home page.
                        string[] split_dots = returnUrl.Split('/');
                        if (split_dots.Length > 2)
                        {
                            string goUrl = String.Format("../{0}/{1}",split_dots[split_dots.Length-2],split_dots[split_dots.Length-1]);
                            Page.Response.Redirect(goUrl, false);
                        }
                        else
                        {
                            Page.Response.Redirect(homePage, false);
                        }

                    }

                    // Redirects here use false, so instead of aborting the thread the request
                    // skips straight to its end once the handler finishes.
                    Context.ApplicationInstance.CompleteRequest();
                }
                else
                {
                    string modulo = login;
                    string objectivoOperacao = login;
                    string descricao = login;
                    string valor = login;
                    // No matching user: the error audit is logged against Oids.oidUsers because no
                    // user id is known. Only the password box is cleared.
                    _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, modulo, objectivoOperacao, descricao, valor, Oids.oidUsers,"Portal");
                    txtBoxPassword1.Text = string.Empty;
                    Shared.Log.Info("Login failed: " + login);
                    SetErrMsg(time.track.logic.Resources.Localization.Resx.UserPasswordIncorrect);
                }
            }
            else
            {
                string modulo = login;
                string objectivoOperacao = login;
                string descricao = login;
                string valor = login;
                // Same failure handling when the lookup returns no table at all.
                _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, modulo, objectivoOperacao, descricao, valor, Oids.oidUsers,"Portal");
                txtBoxPassword1.Text = string.Empty;
                Shared.Log.Info("Login failed: " + login);
                SetErrMsg(time.track.logic.Resources.Localization.Resx.UserPasswordIncorrect);
            }
        }
        catch (Exception ex)
        {
            string modulo = login;
            string objectivoOperacao = login;
            string descricao = login;
            string valor =  login;
            // Any exception during sign-in is audited as a login error and shown as a generic
            // error. If the failure came from _timeTrack itself, this audit call throws again.
            _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, modulo, objectivoOperacao, descricao, valor, Oids.oidUsers,"Portal");


            SetErrMsg(time.track.logic.Resources.Localization.Resx.AnErrorOccurred);
            Shared.Log.Error("Error in login", ex);
        }
    }

    /// <summary>
    /// Appends all descendants of idFather depth-first, each row before its own children. For
    /// example, with root R, A under R and B under A, the rows come out R&gt;A then A&gt;B. With
    /// populateEmployees set, a department's employees are appended after its subdepartments.
    /// </summary>
    public void PopulateTree(bool populateEmployees, string idFather, ref DataTable deps)
    {

        DataRow[] dep = _timeTrack.Logic.Parameters.AllAuxTab.Departments.Select("idFather = '" + idFather + "'");
        for (int i = 0; i < dep.Length; i++)
        {
            deps.Rows.Add(idFather, dep[i]["idDepartment"].ToString(), dep[i]["name"].ToString());
            PopulateTree(populateEmployees, dep[i]["idDepartment"].ToString(), ref deps);
        }

        if (populateEmployees)
        {
            PopulateEmployee(idFather, ref deps);
        }

    }

    /// <summary>
    /// Adds one row per employee of the department, under the department id, labelled "number -
    /// name".
    /// </summary>
    public void PopulateEmployee(string idDepartment, ref DataTable deps)
    {
        DataRow[] emps = _timeTrack.Logic.Parameters.AllAuxTab.Employees.Select("idDepartment = '" + idDepartment + "'");
        for (int i = 0; i < emps.Length; i++)
        {
            deps.Rows.Add(idDepartment, emps[i]["idEmployees"].ToString(), emps[i]["number"].ToString() + " - " + emps[i]["name"].ToString());
        }
    }




    /// <summary>
    /// Cost-center version of PopulateTree, using idParent as the link. With populateTasks set, a
    /// child cost center is added only when HasChildTask finds a task in its subtree, and the tasks
    /// of idFather follow its children.
    /// </summary>
    public void PopulateTreeCostCenter(bool populateTasks, string idFather, ref DataTable deps, DataTable dtTask)
    {


        DataRow[] dep = _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Select("idParent = '" + idFather + "'");
        for (int i = 0; i < dep.Length; i++)
        {
            bool addCostCenter = true;
            if(populateTasks)
            {
                addCostCenter = HasChildTask(dtTask, dep[i]["idCostCenter"].ToString());
            }
            if(addCostCenter)
            {
                deps.Rows.Add(idFather, dep[i]["idCostCenter"].ToString(), dep[i]["name"].ToString());
                PopulateTreeCostCenter(populateTasks, dep[i]["idCostCenter"].ToString(), ref deps,dtTask);
            }

        }
        if (populateTasks)
        {
            PopulateTasks(idFather, ref deps,dtTask);
        }
    }

    /// <summary>
    /// Adds the tasks of one cost center under its id, labelled "code - name".
    /// </summary>
    public void PopulateTasks(string idDepartment, ref DataTable deps, DataTable dtTask)
    {
        DataRow[] dtTasks = dtTask.Select("idCostCenter = '" + idDepartment + "'");
        for (int i = 0; i < dtTasks.Length; i++)
        {
            deps.Rows.Add(idDepartment, dtTasks[i]["idTaskManagement"].ToString(), dtTasks[i]["code"].ToString() + " - " +dtTasks[i]["name"].ToString());
        }
    }

    /// <summary>
    /// True when the cost center has a task directly or in any descendant, searched depth-first and
    /// stopping at the first hit. For example, C with no tasks but a child D that has one gives
    /// true, and a leaf without tasks gives false.
    /// </summary>
    public bool HasChildTask (DataTable dtTask, string idCostCenter)
    {
        DataRow[] dtTasks = dtTask.Select("idCostCenter = '" + idCostCenter + "'");
        if (dtTasks.Length>0)
        {
            return true;
        }
       DataRow[] childs = _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Select("idParent = '" + idCostCenter + "'");
        if (childs.Length>0)
        {
            foreach(DataRow row in childs)
            {
                if(HasChildTask(dtTask,row["idCostCenter"].ToString()))
                {
                    return true;
                }
            }
        }
        


        return false;
    }


    /// <summary>
    /// Looks up the employee's first department and walks up from it for CSS. With no department
    /// rows the CSS stays empty, and "CompanyCSS" is always written, even when it is empty.
    /// </summary>
    private void GetTopDepartment(string idEmployees)
    {
        string css = "";
        DataTable dtEmployeeDepartment = _timeTrack.Logic.DbMethods.GetEmployeeDepartment(idEmployees);
        if (dtEmployeeDepartment != null && dtEmployeeDepartment.Rows.Count > 0)
        {
            System.Data.DataTable dtDepartments = _timeTrack.Logic.DbMethods.getAllDepartments();
            css = GetTopCompanyCss(dtEmployeeDepartment.Rows[0]["idDepartment"].ToString(), dtDepartments);
        }


        Session.Add("CompanyCSS", css);

    }

    /// <summary>
    /// Returns the first non-empty css found walking up idFather links. The walk stops with "" at
    /// Oids.oidDepartment or at an id not found in the table. For example, a team with no css under
    /// a company with "red" gives "red".
    /// </summary>
    private string GetTopCompanyCss(string idDepartment,DataTable dtDepartments)
    {
        string css = "";
        if(idDepartment== Oids.oidDepartment)
        {
            return css;
        }
        DataRow[] dep = dtDepartments.Select(string.Format("idDepartment = '{0}'",idDepartment));
        if(dep.Length>0)
        {
            if(dep[0]["css"].ToString()!="")
            {
                css= dep[0]["css"].ToString();
            }
            else
            {
                css = GetTopCompanyCss(dep[0]["idFather"].ToString(), dtDepartments);
            }
        }


        return css;
    }


    
     

    /// <summary>
    /// Inserts the message into an AlertWarning call run at page startup. Every call uses the same
    /// script key, so only the first message registered in a request is sent.
    /// </summary>
    private void SetErrMsg(string strErrMsg)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>" + strErrMsg + "</div>\");", true);
    }





    /// <summary>
    /// Switches between two CSS classes depending on whether the password box is empty.
    /// </summary>
    protected void TextBoxPassword_TextChanged(object sender, EventArgs e)
    {
        if (txtBoxPassword1.Text == "")
        {
            txtBoxPassword1.CssClass = "defTitle login_password_text";
        }
        else
        {
            txtBoxPassword1.CssClass = "defTitle login_password_text_default";
        }
    }
    /// <summary>
    /// Same empty/non-empty CSS switch for the login box.
    /// </summary>
    protected void TextBoxLogin_TextChanged(object sender, EventArgs e)
    {
        if (txtBoxLogin1.Text == "")
        {
            txtBoxLogin1.CssClass = "defTitle login_utilizador_text";
        }
        else
        {
            txtBoxLogin1.CssClass = "defTitle login_utilizador_text_default";
        }
    }


}
