/*
 * Runs the portal's Active Directory login page. On first load it builds or reuses the TimeTrack
 * object kept in session, refreshes the licence at most once a day unless registration is pending,
 * and sets the culture from the session language. On every request it stops when the licence is
 * blocked or the portal module is off. On submit, doLogin checks the credentials against the local
 * machine or the typed domain, then loads the matching application user and works out admin,
 * approval and data-only flags from its roles. It then fills many session entries, including
 * department/employee and cost-center/task trees built by the recursive Populate helpers, issues a
 * forms-authentication cookie and redirects. All members share state through Session via the
 * _timeTrack and languageSession properties, so doLogin relies on Page_Load having set _timeTrack
 * earlier in the session.
 */
using System;
using System.Collections;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using time.track.logic;
using time.track.framework;
using System.DirectoryServices.AccountManagement;

public partial class FormLoginActiveDirectory : System.Web.UI.Page
{
    /// <summary>
    /// Reads and writes the session entry "_timeTrack", so every request in the same session uses
    /// the object Page_Load created; the getter returns null until it has been set.
    /// </summary>
    public TimeLogic.TimeTrack _timeTrack
    {
        get { return (TimeLogic.TimeTrack)Session["_timeTrack"]; }
        set { Session.Add("_timeTrack", value); }
    }

    //language session
    public String languageSession
    {
        // Can hold a culture-style code such as "pt-PT" or a short code such as "PT";
        // setLanguageFromSelect accepts both forms.
        get { return (String)Session["languageSession"]; }
        set { Session.Add("languageSession", value); }
    }

    #region Web Form Designer generated code

    /// <summary>
    /// Subscribes Page_Load and Page_Init to the page's Load and Init events.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
        this.Init += new System.EventHandler(this.Page_Init);
    }

    private void Page_Init(object sender, EventArgs e)
    {
        // Required by the ASP.NET Web Form Designer.
        InitializeComponent();
    }

    /// <summary>
    /// The handlers are subscribed before base.OnInit raises Init, so Page_Init already runs during
    /// this same initialisation pass.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        // base.OnInit raises the Init event to the handlers that were just subscribed.
        base.OnInit(e);
    }
    #endregion

    /// <summary>
    /// Sets up the application and language on the first GET, then applies the licence gates on
    /// every request, including postbacks.
    /// </summary>
    private void Page_Load(System.Object sender, System.EventArgs e)
    {
        try
        {
            // The set-up below runs only on the first GET, not on postbacks or callbacks, so the
            // licence check and the language mapping happen once per page visit.
            if (!IsCallback && !IsPostBack)
            {
                // The object is rebuilt when the session has none or when its Logic failed to load
                // earlier, for example because the database was not configured yet.
                if (_timeTrack == null || _timeTrack.Logic == null)
                {
                    time.track.utils.Shared.Log.Debug("initialize APP");

                    String mapPath = Server.MapPath("~");
                    // Builds the object from the physical site root and the running assembly's
                    // version string.
                    _timeTrack = new TimeLogic.TimeTrack(mapPath, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

                    // A null Logic after construction sends the user to the database set-up page.
                    // Redirect(…, false) does not end the response, so the explicit return is what
                    // stops the rest of Page_Load.
                    if (_timeTrack.Logic == null)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Base de dados não configurada!</div>\");", true);
                        this.Page.Response.Redirect("FormDatabase.aspx", false);
                        return;
                    }
                    else
                    {
                        // Cloud installations use the other login page, so no licence work is done
                        // here.
                        if (_timeTrack.UseCloud)
                        {
                            this.Page.Response.Redirect("FormLogin.aspx", false);
                            return;
                        }
                        // Reads the "Portal" licence information into the parameters and then
                        // reloads the parameters.
                        _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfo("Portal");
                        _timeTrack.LoadParameters();
                        try
                        {
                            // Adds a trailing separator so the concatenations below form valid
                            // paths, e.g. "C:\site" becomes "C:\site\" and then
                            // "C:\site\lastUpdate.txt".
                            if (!mapPath.EndsWith("\\")) { mapPath = mapPath + "\\"; }
                          
                            // An update is skipped only when lastUpdate.txt exists, parses as a
                            // date and that date is today. A missing file, unparsable text or an
                            // older date all leave doUpdate true.
                            bool doUpdate = true;
                            DateTime lastUpdated;
                            if (System.IO.File.Exists(mapPath + "lastUpdate.txt"))
                            {
                                if (DateTime.TryParse(System.IO.File.ReadAllText(mapPath + "lastUpdate.txt"), out lastUpdated) == true)
                                {
                                    if (lastUpdated.Date == DateTime.Now.Date)
                                    {
                                        doUpdate = false;
                                    }
                                }
                            }
                            // A pending registration forces the update even when today's stamp is
                            // already present.
                            if (doUpdate || Licence.NeedToRegister())
                            {
                                // Points the licence update at the site's bin folder.
                                _timeTrack.fLicence.UpdateLicence(mapPath + @"bin\");
                                // The stamp is written only when the licence file exists
                                // afterwards, so a failed update is tried again on the next first
                                // load.
                                if (System.IO.File.Exists(mapPath + @"bin\timetrack.license"))
                                {
                                    System.IO.File.WriteAllText(mapPath + "lastUpdate.txt", time.track.logic.Utils.DateTimeNowToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Licence update errors are only logged, so the login page still
                            // renders.
                            time.track.utils.Shared.Log.Error("", ex);
                        }
                    }
                }

                // When the session has no language yet, it is taken from the configured parameter
                // language.
                if (Session["languageSession"] == null)
                {
                    // Stores the configured language's string form under the same key that
                    // languageSession reads.
                    Session.Add("languageSession", _timeTrack.Logic.Parameters.GetStringLanguage(_timeTrack.Logic.Parameters.Language));
                }

                // Shortens the three known culture codes, e.g. "en-GB" becomes "EN". Any other
                // value, such as "es-ES", is kept unchanged and setLanguageFromSelect still
                // recognises it through its Contains checks.
                if (languageSession != null)
                {
                    switch (languageSession)
                    {
                        case "pt-PT": languageSession = "PT"; break;
                        case "en-GB": languageSession = "EN"; break;
                        case "fr-FR": languageSession = "FR"; break;
                    }
                }
                // Applies the culture to the current thread.
                setLanguageFromSelect();
            }

            // This check runs on every request, postbacks included. A BLOCK licence registers an
            // alert and redirects away from the application.
            if (_timeTrack.Logic.Parameters.TimeTrackPermitions.AppVersionType == time.track.logic.Version.VersionType.BLOCK)
            {
                time.track.utils.Shared.Log.Debug("Licence BLOCK");
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar a aplicação! Contacte o fornecedor!</div>\");", true);
                Response.Redirect("http://www.google.com");
                return;
            }

            // With the portal module disabled, the inputs and the button are disabled. The return
            // skips loadLanguageResources, so the controls keep their markup texts.
            if (_timeTrack.fLicence.ModulePortal == false)
            {
                time.track.utils.Shared.Log.Debug("module portal is not enabled");
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar o Portal! Contacte o fornecedor!</div>\");", true);
                this.ButtonOk.Enabled = false;
                this.txtBoxLogin1.Enabled = false;
                this.txtBoxPassword1.Enabled = false;
                this.ASPxTextBoxDomain.Enabled = false;
                return;
            }

            // The default domain is filled in only on the first GET, so a domain the user edits
            // survives postbacks.
            if (!IsCallback && !IsPostBack)
            {
                ASPxTextBoxDomain.Text = _timeTrack.Logic.Parameters.ParametersDto.DefaultDomainName;
            }

            // Runs on every request that passes the gates, because the thread culture does not
            // carry over between requests.
            loadLanguageResources();
        }
        catch (Exception ex)
        {
            // Any failure in Page_Load is logged and the page renders as far as it got.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    #region Enc Decr
    #region Decrypt

    /// <summary>
    /// Base64-decodes the input and decrypts it with a key and IV taken as the UTF-8 bytes of a
    /// fixed string. Base64 that is not valid throws here, before DecryptStringFromBytes is
    /// reached.
    /// </summary>
    public static string DecryptStringAES(string cipherText)
    {
        var keybytes = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY!");
        var iv = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY!");

        // String.Format with a single argument returns that string as the format result.
        return String.Format(DecryptStringFromBytes(Convert.FromBase64String(cipherText), keybytes, iv));
    }

    /// <summary>
    /// Decrypts AES/Rijndael CBC data with PKCS7 padding and returns the text read from the
    /// decrypted stream as UTF-8 by default. Null or empty arguments throw ArgumentNullException.
    /// </summary>
    private static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
    {
        // Check arguments.
        if (cipherText == null || cipherText.Length <= 0)
        {
            // The same exception type is used for empty input as for null input.
            throw new ArgumentNullException("cipherText");
        }
        if (key == null || key.Length <= 0)
        {
            throw new ArgumentNullException("key");
        }
        if (iv == null || iv.Length <= 0)
        {
            // An empty or null IV is reported under the parameter name "key".
            throw new ArgumentNullException("key");
        }

        // Declare the string used to hold
        // the decrypted text.
        string plaintext = null;

        // Create an RijndaelManaged object
        // with the specified key and IV.
        using (var rijAlg = new RijndaelManaged())
        {
            // CBC mode with PKCS7 padding must match the settings used when the data was
            // encrypted, or the padding check fails on read.
            rijAlg.Mode = CipherMode.CBC;
            rijAlg.Padding = PaddingMode.PKCS7;
            // FeedbackSize applies only to feedback modes and has no effect in CBC.
            rijAlg.FeedbackSize = 128;

            // The key must be 16, 24 or 32 bytes and the IV 16 bytes, matching the 128-bit block.
            // Other sizes make these setters throw, and that happens outside the try, so the
            // exception reaches the caller.
            rijAlg.Key = key;
            rijAlg.IV = iv;

            // Create a decrytor to perform the stream transform.
            var decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
            // The try covers only the stream reading, where a wrong key or corrupt data shows up
            // as a padding error.
            try
            {
                // Create the streams used for decryption.
                using (var msDecrypt = new System.IO.MemoryStream(cipherText))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {

                        using (var srDecrypt = new System.IO.StreamReader(csDecrypt))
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
                // Any decryption or read failure returns the sentinel "keyError" instead of
                // throwing, so callers must compare against it.
                plaintext = "keyError";
            }
        }

        // Returns the decrypted text, or "keyError" if reading failed.
        return plaintext;
    }

    #endregion
    #endregion

    /// <summary>
    /// Re-applies the culture first, so the Resx lookups below return strings in the selected
    /// language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        // Sets the button text and the placeholder texts of the three inputs from localized
        // resources.
        ButtonOk.Text = time.track.logic.Resources.Localization.Resx.Enter;
        txtBoxLogin1.NullText = time.track.logic.Resources.Localization.Resx.User;
        txtBoxPassword1.NullText = time.track.logic.Resources.Localization.Resx.Password;
        ASPxTextBoxDomain.NullText = time.track.logic.Resources.Localization.Resx.Domain;
    }
    #region Language change
    /// <summary>
    /// Maps languageSession to a culture for both the formatting culture and the UI culture.
    /// Examples: "EN", "en-GB" or "en-en" give en-GB; "FR" gives fr-FR; "ES" or "es-ES" give es-ES;
    /// anything else, including "PT", gives pt-PT.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        try
        {
            // EndsWith is case-sensitive while the Contains checks use lower case, so "en" alone
            // does not match here but "en-gb" in any case does.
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
            // A null languageSession makes EndsWith throw, and that case falls back to pt-PT here.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
        }
    }

    /// <summary>
    /// Each language button stores a short code and reloads the texts. loadLanguageResources calls
    /// setLanguageFromSelect, which sets the final UI culture from that code.
    /// </summary>
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        try
        {
            // This UI culture is replaced right away by setLanguageFromSelect through
            // loadLanguageResources.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
            languageSession = "PT";
            loadLanguageResources();
        }
        catch { }
    }

    protected void LinkButtonEN_Click(object sender, EventArgs e)
    {
        try
        {
            // The en-US set here is overwritten: languageSession "EN" makes setLanguageFromSelect
            // apply en-GB.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            languageSession = "EN";
            loadLanguageResources();
        }
        catch { }
    }

    protected void LinkButtonFR_Click(object sender, EventArgs e)
    {
        try
        {
            // The French button stores "FR", which setLanguageFromSelect maps to fr-FR.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
            languageSession = "FR";
            loadLanguageResources();
        }
        catch { }
    }

    protected void LinkButtonES_Click(object sender, EventArgs e)
    {
        try
        {
            // The Spanish button stores "ES", which setLanguageFromSelect maps to es-ES.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            languageSession = "ES";
            loadLanguageResources();
        }
        catch { }
    }
    #endregion


    #region Classe de encriptação
    /// <summary>
    /// Encrypts a string with TripleDES in ECB mode and returns Base64. The key is the 16-byte MD5
    /// hash of a fixed string, which TripleDES takes as a two-part key. The same input always gives
    /// the same output.
    /// </summary>
    internal string Encript(string word)
    {
        string cryptoKey = "PASSWORD_ALGORITHM_KEY_PLACEHOLDER";

        // CLASSE PARA ENCRIPTAR
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        // MD5 produces 16 bytes, one of the key lengths TripleDES accepts, so the hash can be
        // assigned directly as the key.
        byte[] key = md5.ComputeHash(Encoding.ASCII.GetBytes(cryptoKey));
        md5.Clear();

        TripleDESCryptoServiceProvider tripledes = new TripleDESCryptoServiceProvider();

        tripledes.Key = key;
        // ECB needs no IV. Padding stays at the provider default, PKCS7, so output length rounds
        // up to 8-byte blocks, e.g. 5 input bytes become 8 and then 12 Base64 characters.
        tripledes.Mode = CipherMode.ECB;

        // TRANSFORMA A STRING TEXTO EM STRING CRIPTOGRAFADA
        byte[] Buffer = Encoding.ASCII.GetBytes(word); //PASSWORD É O TEXTO PARA ENCRIPTAR
        // The input is converted with ASCII, so characters outside ASCII become '?' before
        // encryption.
        return Convert.ToBase64String(tripledes.CreateEncryptor().TransformFinalBlock(Buffer, 0, Buffer.Length));
    }
    #endregion

    #region Login
    /// <summary>
    /// Fills the session language from the configured parameters only when none is stored yet,
    /// keeping any choice made with the language buttons.
    /// </summary>
    public void GetLanguageSession()
    {
        try
        {
            if (Session["languageSession"] == null)
            {
                // Writes the session entry and then sets the property, which stores the same value
                // under the same key again.
                Session["languageSession"] = _timeTrack.Logic.Parameters.GetStringLanguage(_timeTrack.Logic.Parameters.Language);
                languageSession = (String)Session["languageSession"];
            }
        }
        catch (Exception ex)
        {
            // A failure is only logged. doLogin then detects the still-missing language and stops.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }



    /// <summary>
    /// Rejects an empty user or password with a localized warning before any directory call. Login
    /// and domain are trimmed and the password is passed as typed.
    /// </summary>
    protected void cmdLogin_Click(object sender, EventArgs e)
    {
        try
        {
            if (txtBoxLogin1.Text == String.Empty)
            {
                SetErrMsg(time.track.logic.Resources.Localization.Resx.EnterUser);
                return;
            }
            else if (txtBoxPassword1.Text == String.Empty)
            {
                SetErrMsg(time.track.logic.Resources.Localization.Resx.EnterPassword);
                return;
            }
            // The password is not trimmed, so leading or trailing spaces stay part of the
            // credential.
            doLogin(txtBoxLogin1.Text.Trim(), txtBoxPassword1.Text,ASPxTextBoxDomain.Text.Trim());
        }
        catch (Exception ex)
        {
            // Errors are logged with the handler name as a prefix.
            time.track.utils.Shared.Log.Error("cmdLogin_Click: ", ex);
        }
    }
    /// <summary>
    /// Authenticates against Windows accounts, maps the account to an application user, builds the
    /// session and redirects. Every failure path shows a warning and does not redirect.
    /// </summary>
    protected void doLogin(string login, string password, string domain)
    {
        try
        {
            // Removes apostrophes, so the name passed to the directory check, the user lookup and
            // the audit has no single quotes, e.g. "o'neil" becomes "oneil".
            login = login.Replace("'", "");

            time.track.utils.Shared.Log.Debug("Session");
            // Makes sure a language is in session before any localized message is shown.
            GetLanguageSession();

            // If the language still could not be set, the method returns without any message to
            // the user.
            if (Session["languageSession"] == null)
            {
                time.track.utils.Shared.Log.Debug("language session is null");
                return;
            }
            languageSession = Session["languageSession"].ToString();

            bool fAutenticated = false;
            // An empty domain validates against the local machine's accounts; otherwise against
            // the named domain.
            if (String.IsNullOrEmpty(domain))
            {
                // Negotiate lets the directory choose Kerberos or NTLM for the credential check.
                using (PrincipalContext pc = new PrincipalContext(ContextType.Machine))
                    fAutenticated = pc.ValidateCredentials(login, password, ContextOptions.Negotiate);
            }
            else
            {
                using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, domain))
                    fAutenticated = pc.ValidateCredentials(login, password, ContextOptions.Negotiate);
            }

            // A rejected credential is audited as a login error with the login in every text
            // field, the password box is cleared and a warning is shown.
            if (fAutenticated==false)
            {

                //acrescentar aos logs de acesso
                string record = login;
                string idAuxiliarTableItem = login;
                string idAuxiliarTable = login;
                string jsonNew = login;
                // Records the failed attempt in the system audit under the portal source.
                _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, record, idAuxiliarTableItem, idAuxiliarTable, jsonNew, Oids.oidUsers, "Portal");

                txtBoxPassword1.Text = string.Empty;
                time.track.utils.Shared.Log.Info("Login failed: " + login);
                SetErrMsg(time.track.logic.Resources.Localization.Resx.UserPasswordIncorrect);
            }
            else
            {
                // Looks up the application user linked to this Windows login; the result is copied
                // before it is used.
                DataTable dt = _timeTrack.Logic.DbMethods.getUsersAD(login).Copy();

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Records the portal version, hardware id and portal URL on every successful
                    // match.
                    _timeTrack.Logic.DbMethods.UpdateAppsVersion("Portal", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                       Licence.GetHardwareID(), _timeTrack.PortalUrl);

                    // Inactive users are refused. Disabled users are refused unless their employee
                    // id equals the fixed oidEmployee value. Both ids are compared as normalized
                    // Guid strings.
                    if (Convert.ToBoolean(dt.Rows[0]["active"]) == false || (Convert.ToBoolean(dt.Rows[0]["enable"]) == false && dt.Rows[0]["idEmployees"].ToString() != new Guid(Oids.oidEmployee).ToString()))
                    {
                        time.track.utils.Shared.Log.Info("User without permissions " + login);
                        SetErrMsg(time.track.logic.Resources.Localization.Resx.ItHasNoApplicationAccessPermissions);
                        return;
                    }

                    // The user id drives every role, function, task and audit lookup that follows.
                    string idUser = dt.Rows[0]["idUsers"].ToString();
                    time.track.utils.Shared.Log.Info("Login success: " + login);
                    bool automaticApproval = true;
                    DataTable dtUserRoles = _timeTrack.Logic.DbMethods.GetUserRoles(idUser);
                    DataTable dtUserFunctions = _timeTrack.Logic.DbMethods.GetUserFunctions(idUser);
                    string userRoles = string.Empty;
                    ArrayList arrRoles = new ArrayList();
                    ArrayList arrFunctions = new ArrayList();
                    DataTable dtFunctions = new DataTable();
                    // The boolean columns must exist and be non-null; a DBNull makes Convert
                    // throw, which reaches the outer catch and is audited as a failed login.
                    bool need2FA = Convert.ToBoolean(dt.Rows[0]["need2FA"]);
                    bool allReasonsAvailable = Convert.ToBoolean(dt.Rows[0]["allReasonsAvailable"]);
                    bool allSectorsAvailable = Convert.ToBoolean(dt.Rows[0]["allSectorsAvailable"]);
                    bool allScalesAvailable = Convert.ToBoolean(dt.Rows[0]["allScalesAvailable"]);
                    Boolean allowCloseTasks = Convert.ToBoolean(dt.Rows[0]["allowCloseTasks"]);
                    Boolean showAllTasks = Convert.ToBoolean(dt.Rows[0]["showAllTasks"]);
                    bool showAllSectorOnSectorsAddMovements = Convert.ToBoolean(dt.Rows[0]["showAllSectorOnSectorsAddMovements"]);
                    bool notAppearOnSectorsAddMovements = Convert.ToBoolean(dt.Rows[0]["notAppearOnSectorsAddMovements"]);


                    bool fAdministrator = false;
                    bool AdminApproval = true;
                    bool isData = false;

                    // -1 stays only if the user has no roles. Otherwise it ends as the onlyIsData
                    // value of the last role read.
                    int onlyIsData = -1;
                    // In adminApproval, -1 means the value is resolved from the roles below
                    // instead of being read directly.
                    int AdminApprovalTemp = Convert.ToInt32(dt.Rows[0]["adminApproval"]);

                    // Builds a comma-joined role list, e.g. "r1,r2", for the auth ticket, plus a
                    // list of role ids and a list of functions from all roles.
                    foreach (DataRow item in dtUserRoles.Rows)
                    {
                        if (userRoles.Length > 0)
                            userRoles += ",";
                        userRoles += item["idRoles"].ToString();
                        arrRoles.Add(item["idRoles"].ToString());
                        // Each role overwrites this value, so only the last role's setting reaches
                        // the later -1 check.
                        onlyIsData = Convert.ToInt32(item["onlyIsData"]);

                        // Comparing through new Guid(...).ToString() normalizes the constant to
                        // lower case with hyphens, the same form a Guid column gives.
                        if (item["idRoles"].ToString() == new Guid(Oids.oidRolesAdmin).ToString())
                        {
                            // The admin role grants every function. dtFunctions is replaced on
                            // each iteration, so after the loop it holds the last role's
                            // functions, while arrFunctions has all of them, duplicates included.
                            dtFunctions = _timeTrack.Logic.DbMethods.GetAllFunctions();
                            fAdministrator = true;
                        }
                        else
                            dtFunctions = _timeTrack.Logic.DbMethods.GetRoleFunctions(item["idRoles"].ToString());
                        foreach (DataRow itemFunction in dtFunctions.Rows)
                        {
                            arrFunctions.Add(itemFunction["idFunctions"].ToString());
                        }
                    }

                    // Resolves -1 to 1 when the admin role is present, otherwise 0.
                    // arrRoles.Contains compares the raw Oids string, so it matches only if the
                    // constant has the same form as the stored ids.
                    if (AdminApprovalTemp == -1) // utilizador superior
                    {
                        if (arrRoles.Contains(Oids.oidRolesAdmin))
                        {
                            AdminApprovalTemp = 1;
                        }
                        else
                        {
                            AdminApprovalTemp = 0;
                        }
                    }

                    // Works out the flags passed to the first AutUser. Any exception is logged and
                    // leaves the defaults: automaticApproval true, AdminApproval true, isData
                    // false.
                    try
                    {
                        automaticApproval = Convert.ToBoolean(dt.Rows[0]["automaticApproval"]);

                        if (Convert.ToInt32(dt.Rows[0]["adminApproval"]) == -1) // utilizador superior
                        {
                            // Only the first role decides here, unlike the all-roles check on
                            // AdminApprovalTemp above. Rows[0] throws when the user has no roles,
                            // and that is caught below.
                            if (dtUserRoles.Rows[0]["idRoles"].ToString() == new Guid(Oids.oidRolesAdmin).ToString())
                            {
                                AdminApproval = true;
                            }
                            else
                            {
                                AdminApproval = false;
                            }
                        }
                        else
                        {
                            AdminApproval = Convert.ToBoolean(dt.Rows[0]["adminApproval"]);
                        }

                        if (dtUserRoles != null && dtUserRoles.Rows.Count > 0)
                        {
                            // -1 in onlyIsData is resolved from the first role: the two employee
                            // roles count as data-only and all others do not.
                            if (Convert.ToInt32(dtUserRoles.Rows[0]["onlyIsData"]) == -1)  // utilizador superior
                            {
                                if (dtUserRoles.Rows[0]["idRoles"].ToString() == new Guid(Oids.oidRolesEmployee).ToString() || dtUserRoles.Rows[0]["idRoles"].ToString() == new Guid(Oids.oidRolesEmployeeMarketing).ToString())
                                {
                                    isData = true;
                                }
                                else
                                {
                                    isData = false;
                                }
                            }
                            else
                            {
                                isData = Convert.ToBoolean(dtUserRoles.Rows[0]["onlyIsData"]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        time.track.utils.Shared.Log.Error("", ex);
                    }


                    // First authenticated-user object, built with the user's own functions and the
                    // flags from the block above. The assignment at 620 replaces it.
                    _timeTrack.Logic.Parameters.UserAutentication = new time.track.logic.AutUser(idUser, login, dtUserRoles,
                                                                    dtUserFunctions,
                                                                    dtFunctions, isData, automaticApproval, AdminApproval,
                                                                    dt.Rows[0]["idEmployees"].ToString(), need2FA,
                                                                    allReasonsAvailable, allSectorsAvailable, allScalesAvailable, showAllTasks, allowCloseTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements);
                    // Reloads the parameters after the authenticated user has been set.
                    _timeTrack.LoadParameters();
                    var dtEmployee = _timeTrack.Logic.DbMethods.getEmployee(dt.Rows[0]["idEmployees"].ToString(), false);

                    Session.Add("Password", "Lame!");
                    // From here on the session holds the user's id, login, employee rows,
                    // departments and approval settings, which other pages read.
                    Session.Add("UserId", idUser);
                    Session.Add("usernameLoggedUser", login);
                    Session.Add("Login", login);
                    Session.Add("dtEmployee", dtEmployee);
                    Session.Add("dtEmployeeDepartments", _timeTrack.Logic.Parameters.AllAuxTab.Departments);
                    Session.Add("IdEmployees", dt.Rows[0]["idEmployees"].ToString());
                    Session.Add("automaticApproval", Convert.ToBoolean(dt.Rows[0]["automaticApproval"]));
                    Session.Add("changePasswordNextLogin", Convert.ToBoolean(dt.Rows[0]["changePasswordNextLogin"]));
                    string userDetail = dt.Rows[0]["name"].ToString();
                    Session.Add("userDetail", userDetail);

                    // Stores the company CSS of the employee's first department before the
                    // department lists are built.
                    GetTopDepartment(dt.Rows[0]["idEmployees"].ToString());
                    String depIN = "";
                    // Non-admins get a quoted, comma-separated id list, e.g. "'a', 'b'". An empty
                    // list is replaced by one fixed id so it is never empty. Admins get "".
                    if (!fAdministrator)
                    {
                        foreach (DataRow dr in _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows)
                        {
                            if (depIN != "")
                                depIN += ", ";
                            depIN += string.Format("'{0}'", dr["idDepartment"]);
                        }
                        if (depIN == "")
                        {
                            depIN = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
                        }
                    }
                    Session.Add("ListDepartments", depIN);

                    Session.Add("dtEmployeeEmployees", _timeTrack.Logic.Parameters.AllAuxTab.Employees.Copy());
                    // Same -1 resolution as AdminApprovalTemp, but from all roles through
                    // arrRoles: either employee role gives 1, otherwise 0.
                    if (onlyIsData == -1) // utilizador superior
                    {
                        if (arrRoles.Contains(Oids.oidRolesEmployee) || arrRoles.Contains(Oids.oidRolesEmployeeMarketing))
                        {
                            onlyIsData = 1;
                        }
                        else
                        {
                            onlyIsData = 0;
                        }
                    }
                    // These session flags hold the values resolved from all roles, which can
                    // differ from the first-role values used at 548.
                    Session.Add("IsAdmin", fAdministrator);
                    Session.Add("OnlyIsData", Convert.ToBoolean(onlyIsData));
                    Session.Add("AdminApproval", Convert.ToBoolean(AdminApprovalTemp));
                    Session.Add("Roles", arrRoles);
                    Session.Add("Functions", arrFunctions);
                    // A user with no functions is refused here, although the session entries above
                    // are already written.
                    if (arrFunctions.Count==0)
                    {
                        txtBoxLogin1.Text = string.Empty;
                        txtBoxPassword1.Text = string.Empty;
                        time.track.utils.Shared.Log.Info("User does not have any function: " + login);
                        SetErrMsg(time.track.logic.Resources.Localization.Resx.ItHasNoApplicationAccessPermissions);
                        return;
                    }
                    else
                    {
                        //acrescentar aos logs de acesso
                        string record = login;
                        string idAuxiliarTableItem = login;
                        string idAuxiliarTable = login;
                        string jsonNew = login;
                        // A successful login is audited with the user's id instead of the users
                        // oid used for failures.
                        _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLogin, record, idAuxiliarTableItem, idAuxiliarTable, jsonNew, idUser, "Portal");
                    }

                    // Replaces the authenticated user with the resolved flags. The user-function
                    // table is passed as null and dtFunctions still holds the last role's
                    // functions.
                    _timeTrack.Logic.Parameters.UserAutentication = new time.track.logic.AutUser(idUser, login, dtUserRoles,
                                                                          null,
                                                                          dtFunctions, Convert.ToBoolean(onlyIsData), Convert.ToBoolean(dt.Rows[0]["automaticApproval"]), Convert.ToBoolean(AdminApprovalTemp), dt.Rows[0]["idEmployees"].ToString(), need2FA,
                                                                    allReasonsAvailable, allSectorsAvailable, allScalesAvailable, showAllTasks, allowCloseTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements);

                    //department tree
                    DataTable dtDepartmentsTree = new DataTable();
                    // Tree rows are (idFather, id, name). The same table is reused for four trees,
                    // each copied into session before it is cleared.
                    dtDepartmentsTree.Columns.Add("idFather", System.Type.GetType("System.String"));
                    dtDepartmentsTree.Columns.Add("id", System.Type.GetType("System.String"));
                    dtDepartmentsTree.Columns.Add("name", System.Type.GetType("System.String"));
                    // The root row has an empty parent and the localized "All" label, and all
                    // other nodes hang under it.
                    dtDepartmentsTree.Rows.Add(new object[] { "", Oids.oidDepartment, time.track.logic.Resources.Localization.Resx.AllM });
                    // Adds every department below the root, depth first.
                    PopulateTree(false, Oids.oidDepartment, ref dtDepartmentsTree);
                    // Departments not yet placed whose father is not in the departments table are
                    // attached directly under the root together with their subtrees, so orphan
                    // branches still appear.
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows.Count; i++)
                    {
                        if (_timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment)
                        {
                            if (dtDepartmentsTree.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString())).Length == 0)
                            {
                                //verifica que não tem pai
                                if (_timeTrack.Logic.Parameters.AllAuxTab.Departments.Select(String.Format("idDepartment = '{0}'",
                                    _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idFather"].ToString())).Length == 0)
                                {
                                    dtDepartmentsTree.Rows.Add(new object[] { Oids.oidDepartment,
                                        _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(),
                                        _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["name"].ToString() });

                                    this.PopulateTree(false, _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), ref dtDepartmentsTree);
                                }
                            }
                        }
                    }
                    // A copy is stored so that clearing and refilling the shared table does not
                    // change the session entry.
                    Session.Add("dtDepartmentsTree", dtDepartmentsTree.Copy());



                    //department and employee tree
                    dtDepartmentsTree.Rows.Clear();
                    // Same department tree, but PopulateTree(true, …) also adds each department's
                    // employees as leaves.
                    dtDepartmentsTree.Rows.Add(new object[] { "", Oids.oidDepartment, time.track.logic.Resources.Localization.Resx.AllM });
                    this.PopulateTree(true, Oids.oidDepartment, ref dtDepartmentsTree);
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows.Count; i++)
                    {
                        if (_timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment)
                        {
                            if (dtDepartmentsTree.Select(String.Format("id = '{0}'",
                                _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString())).Length == 0)
                            {
                                //verifica que não tem pai
                                if (_timeTrack.Logic.Parameters.AllAuxTab.Departments.Select(String.Format("idDepartment = '{0}'",
                                    _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idFather"].ToString())).Length == 0)
                                {
                                    dtDepartmentsTree.Rows.Add(new object[] {Oids.oidDepartment,
                                        _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(),
                                        _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["name"].ToString() });

                                    this.PopulateTree(true,
                                    _timeTrack.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), ref dtDepartmentsTree);
                                }
                            }
                        }
                    }

                    // Employees not yet placed, for example those whose department is missing from
                    // the tree, go straight under the root, labelled "number - name".
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows.Count; i++)
                    {
                        if (dtDepartmentsTree.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString())).Length == 0)
                        {
                            dtDepartmentsTree.Rows.Add(new object[] {Oids.oidDepartment,
                                        _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString(),
                                         _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["number"].ToString() + " - " +
                                        _timeTrack.Logic.Parameters.AllAuxTab.Employees.Rows[i]["name"].ToString() });
                        }
                    }
                    // Stored as a copy because the table is cleared again next.
                    Session.Add("dtDepartmentsEmployeesTree", dtDepartmentsTree.Copy());


                    //costcenter tree

                    //tasks By employee for the filter
                    DataTable dtTasksByEmployees = _timeTrack.Logic.DbMethods.getAllTaskManagement("", false, idUser, true, false, false);

                    dtDepartmentsTree.Rows.Clear();
                    dtDepartmentsTree.Rows.Add(new object[] { "", Oids.oidCostCenter, time.track.logic.Resources.Localization.Resx.AllM });
                    // Cost-center tree without tasks. PopulateTreeCostCenter(false, …) never
                    // prunes, so every descendant of the root is added.
                    PopulateTreeCostCenter(false, Oids.oidCostCenter, ref dtDepartmentsTree, dtTasksByEmployees);
                    // Cost centers not yet placed are attached under the root with their subtrees.
                    // Unlike the department loop, the parent is not checked, so an unplaced center
                    // whose parent exists also comes here, and its parent may never be placed if
                    // that parent is in a subtree visited later.
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count; i++)
                    {
                        if (_timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString() != Oids.oidCostCenter)
                        {
                            if (dtDepartmentsTree.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString())).Length == 0)
                            {
                                dtDepartmentsTree.Rows.Add(new object[] { Oids.oidCostCenter, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["name"].ToString() });
                                PopulateTreeCostCenter(false, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), ref dtDepartmentsTree, dtTasksByEmployees);
                            }
                        }
                    }

                    // Stored as a copy before the table is reused.
                    Session.Add("dtCostCenterTree", dtDepartmentsTree.Copy());




                    //costcenter and task tree
                    dtDepartmentsTree.Rows.Clear();
                    dtDepartmentsTree.Rows.Add(new object[] { "", Oids.oidCostCenter, time.track.logic.Resources.Localization.Resx.AllM });
                    // Cost-center tree with tasks: only centers that have a task for this user
                    // somewhere below them are kept, and tasks become "code - name" leaves.
                    PopulateTreeCostCenter(true, Oids.oidCostCenter, ref dtDepartmentsTree, dtTasksByEmployees);
                    for (int i = 0; i < _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count; i++)
                    {
                        if (_timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString() != Oids.oidCostCenter)
                        {
                            if (dtDepartmentsTree.Select(String.Format("id = '{0}'", _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString())).Length == 0)
                            {
                                // The same pruning rule is applied to centers attached directly
                                // under the root.
                                if (HasChildTask(dtTasksByEmployees, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString()))
                                {
                                    dtDepartmentsTree.Rows.Add(new object[] { Oids.oidCostCenter, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["name"].ToString() });
                                    PopulateTreeCostCenter(true, _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), ref dtDepartmentsTree, dtTasksByEmployees);
                                }
                            }
                        }
                    }

                    Session.Add("dtCostCenterTasksTree", dtDepartmentsTree.Copy());


                    // The dashboard is the home page when that function is granted. Otherwise the
                    // first granted function in the fixed order below decides. With none of them,
                    // the dashboard is kept.
                    string b = "../Common/Dashboard.aspx";
                    if (!arrFunctions.Contains(Oids.oidFunctionstimetrackPortalDashboard))
                    {
                        if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
                        {
                            b = "../Employees/EmployeeMovements.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsRead))
                        {
                            b = "../Employees/Default.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalDayResume))
                        {
                            b = "../Employees/EmployeeWorkResumeNew.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalMonthResume))
                        {
                            b = "../Employees/EmployeeWorkResume.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalTrackingRequests))
                        {
                            b = "../WorkFlow/ConsultTrackingRequests.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalAbsencesRead))
                        {
                            b = "../WorkFlow/FormConsultAbsences.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsRead))
                        {
                            b = "../WorkFlow/Vacations.aspx";
                        }
                        else if (arrFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsChangePassword))
                        {
                            b = "../Common/EditAcount.aspx";
                        }

                    }
                    // Other pages read homeUrl as the user's landing page.
                    Session.Add("homeUrl", b);
                    FormsAuthenticationTicket tkt;
                    string cookiestr;
                    HttpCookie ck;
                    // Version-1 ticket named after the untrimmed textbox text, valid for one
                    // month, persistent, with the comma-joined role ids as user data.
                    tkt = new FormsAuthenticationTicket(1, txtBoxLogin1.Text, DateTime.Now,
                                                            DateTime.Now.AddMonths(1), true, userRoles, FormsAuthentication.FormsCookiePath);
                    // The ticket is encrypted with the forms-authentication settings and sent as
                    // the forms cookie.
                    cookiestr = FormsAuthentication.Encrypt(tkt);
                    ck = new HttpCookie(FormsAuthentication.FormsCookieName, cookiestr);
                    // A persistent ticket gives the cookie the ticket's expiry, so the login
                    // survives closing the browser.
                    if (tkt.IsPersistent)
                    {
                        ck.Expires = tkt.Expiration;
                    }
                    this.Response.Cookies.Add(ck);
                    // The TimeTrack object is also stored under a second session key.
                    Session.Add("timeTrackLogic", _timeTrack);

                    string returnUrl = "";
                    try
                    {
                        // ReturnUrl is read when present; any error leaves it empty.
                        if (Request.QueryString["ReturnUrl"] != null)
                            returnUrl = Request.QueryString["ReturnUrl"].ToString();
                    }
                    catch { returnUrl = ""; }

                    // A required password change takes priority over any ReturnUrl.
                    if (Convert.ToBoolean(dt.Rows[0]["changePasswordNextLogin"]) == true)
                    {
                        this.Page.Response.Redirect("../Common/EditAcount.aspx", false);
                    }
                    else if (returnUrl == "" || returnUrl.Contains("LogOut") || returnUrl.Contains("Default.aspx") || returnUrl == "/")
                    {
                        this.Page.Response.Redirect(b, false);
                    }
                    else
                    {
                        // Keeps only the last two segments, e.g. "/time/Employees/Vacations.aspx"
                        // splits into 4 parts and becomes "../Employees/Vacations.aspx". A value
                        // like "/x" splits into 2 parts and falls back to the home page.
                        string[] t = returnUrl.Split('/');
                        if (t.Length > 2)
                        {
                            string pageTemp = string.Format("../{0}/{1}", t[t.Length - 2], t[t.Length - 1]);
                            this.Page.Response.Redirect(pageTemp, false);
                        }
                        else
                        {
                            this.Page.Response.Redirect(b, false);
                        }
                    }
                    // The redirects above do not end the response, so CompleteRequest skips the
                    // rest of the pipeline after this handler.
                    this.Context.ApplicationInstance.CompleteRequest();

                }
                else
                {
                    //acrescentar aos logs de acesso
                    string record = login;
                    string idAuxiliarTableItem = login;
                    string idAuxiliarTable = login;
                    string jsonNew = login;
                    _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, record, idAuxiliarTableItem, idAuxiliarTable, jsonNew, Oids.oidUsers, "Portal");

                    txtBoxPassword1.Text = string.Empty;
                    time.track.utils.Shared.Log.Info("Login failed: " + login);
                    // The Windows credentials were valid but no application user matched, so the
                    // attempt is audited and reported as a failure.
                    SetErrMsg("Login no active directory (AD) efetuado com sucesso, no entanto não foi encontrado o utilizador criado na aplicação!");
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            //acrescentar aos logs de acesso
            string record = login;
            string idAuxiliarTableItem = login;
            string idAuxiliarTable = login;
            string jsonNew = login;
            // Any exception during login is audited as a failed login and shown as a wrong user or
            // password. The error itself is logged only at Debug level.
            _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, record, idAuxiliarTableItem, idAuxiliarTable, jsonNew, Oids.oidUsers, "Portal");

            SetErrMsg(time.track.logic.Resources.Localization.Resx.UserPasswordIncorrect);
            time.track.utils.Shared.Log.Debug("Error in login", ex);
        }
    }

    /// <summary>
    /// Depth-first walk: each child department row is added right before its own subtree. When
    /// populateEmployees is true, a department's employees are added after all its child
    /// departments, e.g. root, A, A1, A1's employees, A's employees, then root's employees.
    /// </summary>
    public void PopulateTree(bool populateEmployees, string idFather, ref DataTable deps)
    {
        // Children are found by idFather in the cached departments table. A cycle in idFather
        // would make this recursion endless.
        DataRow[] drs = _timeTrack.Logic.Parameters.AllAuxTab.Departments.Select("idFather = '" + idFather + "'");
        for (int i = 0; i < drs.Length; i++)
        {
            deps.Rows.Add(new object[] { idFather, drs[i]["idDepartment"].ToString(), drs[i]["name"].ToString() });
            this.PopulateTree(populateEmployees, drs[i]["idDepartment"].ToString(), ref deps);
        }

        // The employees of idFather are added once the recursion for its child departments has
        // returned.
        if (populateEmployees)
            this.PopulateEmployee(idFather, ref deps);
    }

    /// <summary>
    /// Adds one leaf per employee whose idDepartment matches, labelled "number - name".
    /// </summary>
    public void PopulateEmployee(string idDepartment, ref DataTable deps)
    {
        DataRow[] drs = _timeTrack.Logic.Parameters.AllAuxTab.Employees.Select("idDepartment = '" + idDepartment + "'");
        for (int i = 0; i < drs.Length; i++)
        {
            deps.Rows.Add(new object[] {
                idDepartment,
                drs[i]["idEmployees"].ToString(),
                drs[i]["number"].ToString() + " - " + drs[i]["name"].ToString()});
        }
    }

    /// <summary>
    /// Same depth-first walk over cost centers, using idParent. With populateTasks, a child is
    /// added only if HasChildTask finds a task at or below it, and the node's tasks are added after
    /// its child centers.
    /// </summary>
    public void PopulateTreeCostCenter(bool populateTasks, string idFather, ref DataTable deps, DataTable dtTask)
    {
        DataRow[] drs = _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Select("idParent = '" + idFather + "'");
        for (int i = 0; i < drs.Length; i++)
        {
            bool b = true;
            if (populateTasks)
                b = this.HasChildTask(dtTask, drs[i]["idCostCenter"].ToString());

            if (b)
            {
                deps.Rows.Add(new object[] { idFather, drs[i]["idCostCenter"].ToString(), drs[i]["name"].ToString() });

                // The subtree is walked only for a child that was added, so pruned branches add
                // nothing.
                this.PopulateTreeCostCenter(populateTasks, drs[i]["idCostCenter"].ToString(), ref deps, dtTask);
            }
        }

        if (populateTasks)
            this.PopulateTasks(idFather, ref deps, dtTask);
    }

    /// <summary>
    /// The idDepartment parameter holds a cost-center id here. Each matching task becomes a "code -
    /// name" leaf.
    /// </summary>
    public void PopulateTasks(string idDepartment, ref DataTable deps, DataTable dtTask)
    {
        DataRow[] drs = dtTask.Select("idCostCenter = '" + idDepartment + "'");
        for (int i = 0; i < drs.Length; i++)
        {
            deps.Rows.Add(new object[] {
                idDepartment,
                drs[i]["idTaskManagement"].ToString(),
                drs[i]["code"].ToString() + " - " + drs[i]["name"].ToString()});
        }
    }

    /// <summary>
    /// Returns true when the cost center has a task directly or any descendant does. Example: C has
    /// no tasks, its child C1 has none, and C1's child C2 has one, so C → C1 → C2 returns true. A
    /// leaf with no tasks returns false.
    /// </summary>
    public bool HasChildTask(DataTable dtTask, string idCostCenter)
    {
        if (dtTask.Select("idCostCenter = '" + idCostCenter + "'").Length != 0)
        {
            return true;
        }
        else
        {
            // Only searched when the center has no direct task; the first descendant with a task
            // ends the search.
            DataRow[] drs = _timeTrack.Logic.Parameters.AllAuxTab.CostCenter.Select("idParent = '" + idCostCenter + "'");
            if (drs.Length != 0)
            {
                foreach (DataRow item in drs)
                {
                    if (HasChildTask(dtTask, item["idCostCenter"].ToString()))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Stores in session the CSS of the employee's first department, or of its nearest ancestor
    /// that has one; it stores "" when there is no department or no CSS.
    /// </summary>
    void GetTopDepartment(string idEmployees)
    {
        String companyCss = "";

        DataTable dtEmployeeDepartment = _timeTrack.Logic.DbMethods.GetEmployeeDepartment(idEmployees);
        if (dtEmployeeDepartment != null && dtEmployeeDepartment.Rows.Count > 0)
        {
            DataTable dtAllDepartments = _timeTrack.Logic.DbMethods.getAllDepartments();

            // Walks the full department list fetched here, not the cached table used for the
            // trees.
            companyCss = GetTopCompanyCss(dtEmployeeDepartment.Rows[0]["idDepartment"].ToString(), dtAllDepartments);
        }

        Session.Add("CompanyCSS", companyCss);
    }

    /// <summary>
    /// Returns the first non-empty css going up the idFather chain, e.g. D (no css) → parent P (css
    /// "x") gives "x". It returns "" at the root department or when an id is not found.
    /// </summary>
    private string GetTopCompanyCss(string idDepartment, DataTable dtDepartments)
    {
        string cssCompany = "";

        // The root department ends the climb without reading its own css.
        if (idDepartment == Oids.oidDepartment)
        {
            return cssCompany;
        }

        DataRow[] drs = dtDepartments.Select(string.Format("idDepartment = '{0}'", idDepartment));

        if (drs.Length > 0)
        {
            if (drs[0]["css"].ToString() != "")
            {
                cssCompany = drs[0]["css"].ToString();
            }
            else
            {
                cssCompany = GetTopCompanyCss(drs[0]["idFather"].ToString(), dtDepartments);
            }
        }

        return cssCompany;
    }

    #endregion

    /// <summary>
    /// Shows a warning alert through a startup script. With the fixed key "AlertWarning", only the
    /// first message registered in a request is sent.
    /// </summary>
    private void SetErrMsg(string strErrMsg)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>" + strErrMsg + "</div>\");", true);
    }

    /// <summary>
    /// Switches the password box between its empty and filled style.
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
    /// Switches the login box between its empty and filled style.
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
