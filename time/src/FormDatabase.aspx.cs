/*
 * Collects SQL Server or cloud connection details on a setup page, then checks, creates or
 * upgrades the target database before handing off to the login page. Page_Load fills the form once
 * per visit and reapplies localized captions on every request, using the language kept in session.
 * cmdLogin_Click validates the fields, builds two connection strings (server-level and
 * database-level), and either upgrades an existing database, creates a missing one after a second
 * confirming click, or probes the cloud source. On success it encodes the connection settings into
 * AppDatabase.txt in the site root and redirects to FormLogin.aspx.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web.UI;
using DevExpress.Web;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class FormDatabase : System.Web.UI.Page
{
    /// <summary>
    /// Language code kept in session ("PT", "EN", "FR" or "ES" as set by this page);
    /// setLanguageFromSelect turns it into the thread culture on every request.
    /// </summary>
    public string languageSession
    {
        get { return (string)Session["languageSession"]; }
        set { Session.Add("languageSession", value); }
    }

    /// <summary>
    /// Session flag reset to false on the first load of the page.
    /// </summary>
    public bool confirmCreateDatabase
    {
        get { return (bool)Session["confirmCreateDatabase"]; }
        set { Session.Add("confirmCreateDatabase", value); }
    }


    /// <summary>
    /// Database name entered on the last click that found no database. The create branch runs only
    /// when the next click submits this same name.
    /// </summary>
    public string lastDatabaseName
    {
        get { return (string)Session["lastDatabaseName"]; }
        set { Session.Add("lastDatabaseName", value); }
    }


    #region Web Form Designer generated code

    //Required by the Web Form Designer
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load -= new System.EventHandler(this.Page_Load);
        this.Load += new System.EventHandler(this.Page_Load);
        this.Init -= new System.EventHandler(this.Page_Init);
        this.Init += new System.EventHandler(this.Page_Init);
    }

    private void Page_Init(object sender, System.EventArgs e)
    {
        InitializeComponent();
    }
    /// <summary>
    /// This method raises the Init event of the System.Web.UI.Control class.
    /// </summary>
    /// <param name="e">An System.EventArgs that represents the event data.</param>
    protected override void OnInit(EventArgs e)
    {
        // InitializeComponent removes each handler before adding it, so calling it here and again
        // from Page_Init still leaves exactly one Load and one Init subscription.
        InitializeComponent();
        base.OnInit(e);
    }
    #endregion

    /// <summary>
    /// The form is filled only on the first GET, not on postbacks or callbacks, so the user's
    /// entries survive round trips. Captions are reapplied on every request because the thread
    /// culture does not carry over between requests.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            if (!IsCallback && !IsPostBack)
            {
                // Sets the process working directory to the application's bin folder, so code that
                // opens files by relative path resolves them there.
                System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory + "\\bin";

                InitData();

                // Clears the pending-creation state so a stale name from an earlier visit cannot
                // let a single click create a database.
                confirmCreateDatabase = false;
                lastDatabaseName = "";

                // Portuguese is the starting language; the session value drives culture from here
                // on.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
                languageSession = "PT";
            }

            // Runs after the first-load block, so on the first visit it picks up the "PT" just
            // stored.
            loadLanguageResources();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Applies the session language to the thread and then reads each caption from the Resx
    /// resource class. The order matters, because resource lookups use the current UI culture.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ButtonOk.Text = time.track.logic.Resources.Localization.Resx.Enter;

        ASPxComboBoxDatabase.NullText = time.track.logic.Resources.Localization.Resx.Type;
        ASPxComboBoxServers.NullText = time.track.logic.Resources.Localization.Resx.Servers;
        ASPxTextBoxServer.NullText = time.track.logic.Resources.Localization.Resx.Server;
        ASPxTextBoxLogin.NullText = time.track.logic.Resources.Localization.Resx.Login;
        ASPxTextBoxPassword.NullText = time.track.logic.Resources.Localization.Resx.Password;
        ASPxTextBoxDatabase.NullText = time.track.logic.Resources.Localization.Resx.Database;
    }

    /// <summary>
    /// Binds the database-type list, fills the server list from instances visible on the network,
    /// and proposes a default login and database name.
    /// </summary>
    private void InitData()
    {
        DataTable dtType = new DataTable();
        dtType.Columns.Add("id", typeof(string));
        dtType.Columns.Add("name", typeof(string));
        // The ids "SQL" and "Cloud" are the exact values cmdLogin_Click compares against to choose
        // its branch.
        dtType.Rows.Add("SQL", "SQL Server");
        dtType.Rows.Add("Cloud", "Cloud");

        ASPxComboBoxDatabase.Items.Clear();
        ASPxComboBoxDatabase.DataSource = dtType;
        ASPxComboBoxDatabase.ValueField = "id";
        ASPxComboBoxDatabase.TextField = "name";
        ASPxComboBoxDatabase.DataBind();
        ASPxComboBoxDatabase.SelectedIndex = 0;

        DataTable dtServers = new DataTable();
        dtServers.Columns.Add("name", typeof(string));
        dtServers.Columns.Add("version", typeof(string));

        // Queries the network for visible SQL Server instances. The call can take several seconds,
        // and it only finds servers that answer the broadcast.
        foreach (DataRow row in System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
        {
            // An unnamed instance shows as the bare server name; server "SRV" with instance
            // "SQLEXPRESS" becomes "SRV\SQLEXPRESS". The version column is stored but not shown.
            dtServers.Rows.Add(row["InstanceName"].ToString() == "" ? row["ServerName"].ToString() : row["ServerName"].ToString() + "\\" + row["InstanceName"].ToString(), row["Version"].ToString());
        }

        // ToTable copies the rows in the view's sort order, so the combo lists servers
        // alphabetically.
        DataView dv = dtServers.DefaultView;
        dv.Sort = "name";
        dtServers = dv.ToTable();

        ASPxComboBoxServers.Items.Clear();
        ASPxComboBoxServers.DataSource = dtServers;
        ASPxComboBoxServers.ValueField = "name";
        ASPxComboBoxServers.TextField = "name";
        ASPxComboBoxServers.DataBind();

        ASPxTextBoxLogin.Text = "sa";

        // Makes sure the root path ends in a separator so the file name can be appended directly.
        string currentPath = Server.MapPath("~");
        if (!currentPath.EndsWith("\\"))
        {
            currentPath += "\\";
        }
        // When a particular marker file exists in the application root, a different default
        // database name is proposed.
        if (File.Exists(currentPath + "DordeBex.txt"))
        {
            ASPxTextBoxDatabase.Text = "DordebexTimeDB_v6";
        }
        else
        {
            ASPxTextBoxDatabase.Text = "timetrackDB_v6";
        }
    }

    #region Set Language

    /// <summary>
    /// Maps the session code onto both the culture and the UI culture. A null session leaves the
    /// thread culture unchanged. Any code that matches no case falls back to pt-PT, and so does any
    /// exception.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        try
        {
            if (languageSession == null)
                return;

            // The checks run in order, and the first match wins. For example, "EN" ends with "EN"
            // and gives en-GB; "DE" matches nothing and gives pt-PT.
            if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
            }
            else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
            }
        }
        catch
        {
            // If reading the session or setting the culture fails, Portuguese is used so the
            // captions can still load.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
        }
    }

    /// <summary>
    /// Stores the choice in session and refreshes the captions at once. Later requests restore the
    /// language through setLanguageFromSelect.
    /// </summary>
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
            languageSession = "PT";

            loadLanguageResources();
        }
        catch
        {

        }
    }

    protected void LinkButtonEN_Click(object sender, EventArgs e)
    {
        try
        {
            // loadLanguageResources calls setLanguageFromSelect, which maps "EN" to en-GB, so this
            // en-US setting is replaced before any caption is read.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            languageSession = "EN";

            loadLanguageResources();
        }
        catch
        {

        }
    }

    protected void LinkButtonFR_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
            languageSession = "FR";

            loadLanguageResources();
        }
        catch
        {

        }
    }

    protected void LinkButtonES_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            languageSession = "ES";

            loadLanguageResources();
        }
        catch
        {

        }
    }

    #endregion

    /// <summary>
    /// Order of checks: all four required fields, then reachability of the server, then the branch
    /// chosen by the database type. Each failure shows a client-side alert and returns without
    /// writing the settings file. Only a fully successful path reaches the encode, write and
    /// redirect at the end.
    /// </summary>
    protected void cmdLogin_Click(object sender, EventArgs e)
    {
        try
        {
            // Fields are checked one at a time, so the user sees only the first missing one.
            if (ASPxTextBoxServer.Text == "")
            {
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo servidor!</div>\");", true);
                return;
            }
            if (ASPxTextBoxLogin.Text == "")
            {
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo login!</div>\");", true);
                return;
            }
            if (ASPxTextBoxPassword.Text == "")
            {
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo password!</div>\");", true);
                return;
            }
            if (ASPxTextBoxDatabase.Text == "")
            {
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo base de dados!</div>\");", true);
                return;
            }

            // Built without a catalog, so it can connect before the named database exists. It is
            // used for the reachability test, the existence check and database creation.
            SqlConnectionStringBuilder builderSys = new SqlConnectionStringBuilder();
            builderSys.DataSource = ASPxTextBoxServer.Text;
            builderSys.UserID = ASPxTextBoxLogin.Text;
            builderSys.Password = ASPxTextBoxPassword.Text;
            string connectionStringSys = builderSys.ConnectionString;

            // Targets the named database; used for version reads, script runs and the saved
            // configuration.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = ASPxTextBoxServer.Text;
            builder.InitialCatalog = ASPxTextBoxDatabase.Text;
            builder.UserID = ASPxTextBoxLogin.Text;
            builder.Password = ASPxTextBoxPassword.Text;
            string connectionString = builder.ConnectionString;

            bool isService = false;

            if (!time.track.logic.UtilsDatabase.TestSqlConnection(connectionStringSys))
            {
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Não foi possível obter ligação ao servidor! Verique os dados introduzidos!</div>\");", true);
                return;
            }

            try
            {
                // The "SQL" value comes from the type list bound in InitData.
                if (ASPxComboBoxDatabase.Value.ToString() == "SQL")
                {

                    Shared.Log.Debug("CheckDatabaseVersion ");

                    bool databaseExists = time.track.logic.UtilsDatabase.CheckDatabaseExists(connectionStringSys, ASPxTextBoxDatabase.Text);
                    Shared.Log.Debug("databaseExists: " + databaseExists);

                    // The assembly version has four parts, and only the first three take part in
                    // the comparison below.
                    string currentVerion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    Shared.Log.Debug("currentVerion: " + currentVerion);

      
                    if (databaseExists)
                    {

                        string databaseVersion = time.track.logic.UtilsDatabase.GetDatabaseVersion(connectionString);
                        Shared.Log.Debug("databaseVersion: " + databaseVersion);

                        bool needToUpdate = false;
                        // A stored version equal to the literal placeholder, or an empty one,
                        // always triggers the update scripts.
                        if (databaseVersion == "VERSION_NUMBER" || databaseVersion == "")
                            needToUpdate = true;
                        else
                        {
                            if (currentVerion != "-1")
                            {
                                try
                                {
                                    string[] currentVerions = currentVerion.Split('.');
                                    // Each part is weighted into one number, for example 6.2.15
                                    // gives 6*10000000 + 2*10000 + 15 = 60020015. A database at
                                    // 6.1.30 (60010030) is therefore lower and gets updated. A
                                    // minor part of 1000 or more overlaps the major weight, so
                                    // parts are assumed to stay smaller.
                                    long currentValue = (int)Int32.Parse(currentVerions[0]) * 10000000 + (int)Int32.Parse(currentVerions[1]) * 10000 + (int)Int32.Parse(currentVerions[2]);

                                    string[] databaseVerions = databaseVersion.ToString().Split('.');
                                    long databaseValue = (int)Int32.Parse(databaseVerions[0]) * 10000000 + (int)Int32.Parse(databaseVerions[1]) * 10000 + (int)Int32.Parse(databaseVerions[2]);

                                    if (currentValue > databaseValue)
                                    {
                                        needToUpdate = true;
                                    }

                                }
                                catch (Exception exp1)
                                {
                                    // A version string that is not in numeric dotted form is only
                                    // logged, and needToUpdate stays false, so no update runs.
                                    Shared.Log.Error(exp1.Message, exp1);
                                }
                            }
                        }

                        if (needToUpdate)
                        {
                            Shared.Log.Debug("needToUpdate");

                            // The update runs script step 3, then step 5. Any negative result
                            // stops with an error, and the stored version is not changed.
                            if (time.track.logic.UtilsDatabase.RunScripts(connectionString, 3, Server.MapPath("~"), "PT", ASPxTextBoxDatabase.Text) >= 0)
                            {
                                if (time.track.logic.UtilsDatabase.RunScripts(connectionString, 5, Server.MapPath("~"), "PT", ASPxTextBoxDatabase.Text) < 0)
                                {
                                    Shared.Log.Error("error updating database");
                                    ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao atualizar a base de dados!</div>\");", true);
                                    return;
                                }

                                Shared.Log.Debug("success run update script");

                                // Stamps the database with the application version so the next
                                // check sees equal values and skips the update.
                                time.track.logic.UtilsDatabase.UpdateDatabaseVersion(connectionString, currentVerion);

                            }
                            else
                            {
                                Shared.Log.Error("error updating database");
                                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao atualizar a base de dados!</div>\");", true);
                                return;
                            }
                        }


                    }
                    else
                    {

                        // Creating a database takes two clicks with the same name. The first click
                        // only records the name and asks for confirmation (the else branch below).
                        // Changing the name in between starts over.
                        if (lastDatabaseName == ASPxTextBoxDatabase.Text)
                        {
                            // Uses the server-level connection because the target catalog does not
                            // exist yet.
                            if (time.track.logic.UtilsDatabase.CreateDatabase(connectionStringSys, ASPxTextBoxDatabase.Text) >= 0)
                            {
                                Shared.Log.Debug("success CreateDatabase");

                                // Script steps run in the order 0, 1, 2, 4 (logged as tables,
                                // data, language data and country data). Each later step runs only
                                // if the one before returned zero or more.
                                if (time.track.logic.UtilsDatabase.RunScripts(connectionString, 0, Server.MapPath("~"), "PT", ASPxTextBoxDatabase.Text) >= 0)
                                {
                                    Shared.Log.Debug("success create tables");

                                    if (time.track.logic.UtilsDatabase.RunScripts(connectionString, 1, Server.MapPath("~"), "PT", ASPxTextBoxDatabase.Text) >= 0)
                                    {
                                        Shared.Log.Debug("success insert data");

                                        if (time.track.logic.UtilsDatabase.RunScripts(connectionString, 2, Server.MapPath("~"), "PT", ASPxTextBoxDatabase.Text) >= 0)
                                        {
                                            if (time.track.logic.UtilsDatabase.RunScripts(connectionString, 4, Server.MapPath("~"), "PT", ASPxTextBoxDatabase.Text) < 0)
                                            {
                                                Shared.Log.Error("error run country data");
                                                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao introduzir dados na base de dados!</div>\");", true);
                                                return;
                                            }

                                            Shared.Log.Debug("success insert country data");

                                            // The version is stamped only after every creation
                                            // step has succeeded.
                                            time.track.logic.UtilsDatabase.UpdateDatabaseVersion(connectionString, currentVerion);

                                        }
                                        else
                                        {
                                            Shared.Log.Error("error run language data");
                                            ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao introduzir dados de língua na base de dados!</div>\");", true);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Error("error run data");
                                        ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao introduzir dados na base de dados!</div>\");", true);
                                        return;
                                    }
                                }
                                else
                                {
                                    Shared.Log.Error("error run sql");
                                    ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao criar tabelas de base de dados!</div>\");", true);
                                    return;
                                }
                            }
                            else
                            {
                                Shared.Log.Error("error create database");
                                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao criar base de dados!</div>\");", true);
                                return;
                            }
                        }
                        else
                        {
                            // Records the name so that the next click with the same name confirms
                            // creation.
                            lastDatabaseName = ASPxTextBoxDatabase.Text;

                            ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertInfo", "AlertInfo(\"<div>Não foi encontrada uma base de dados com esse nome! Pretende que seja criada? Clique novamente no botão de confirmar para fazer a criação</div>\");", true);
                            return;
                        }
                    }


                }
                else if (ASPxComboBoxDatabase.Value.ToString() == "Cloud")
                {
                    // Marks the configuration as a service source. A negative result from
                    // GetCloudClients means the cloud database could not be reached.
                    isService = true;

                    int cloudResult = time.track.logic.UtilsDatabase.GetCloudClients(connectionString);
                    if (cloudResult < 0)
                    {
                        ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Não foi possível comunicar com a base de dados da cloud, verifique os dados introduzidos!</div>\");", true);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during checking, creating or upgrading is logged and reported, and
                // the settings file is not written.
                Shared.Log.Error("", ex);
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "AlertError", "AlertError(\"<div>Erro ao verificar a base de dados!</div>\");", true);
                return;
            }

            // Pipe-separated payload: a literal False, the database connection string, the service
            // flag, the site root path and "PT". It is encoded with the site root as the second
            // argument.
            string writeResult = time.track.logic.Globals.Encode(false.ToString() + "|" + connectionString + "|" + isService.ToString() + "|" + Server.MapPath("~") + "|PT", Server.MapPath("~"));

            // Overwrites any earlier AppDatabase.txt in the site root.
            System.IO.File.WriteAllText(Server.MapPath("~") + "\\AppDatabase.txt", writeResult);

            // Passing false lets the current request finish normally instead of aborting the
            // thread, so the outer catch is not hit by a redirect.
            this.Page.Response.Redirect("FormLogin.aspx", false);
        }
        catch (Exception ex1)
        {
            // Failures outside the inner try, such as writing the file, are only logged and no
            // alert is shown.
            Shared.Log.Error("cmdLogin_Click: ", ex1);
        }
    }


    /// <summary>
    /// Switches between two style classes depending on whether the field is empty; the login and
    /// server handlers below follow the same rule.
    /// </summary>
    protected void TextBoxPassword_TextChanged(object sender, EventArgs e)
    {
        if (this.ASPxTextBoxPassword.Text == "")
        {
            this.ASPxTextBoxPassword.CssClass = "defTitle login_password_text";
        }
        else
        {
            this.ASPxTextBoxPassword.CssClass = "defTitle login_password_text_default";
        }
    }

    protected void TextBoxLogin_TextChanged(object sender, EventArgs e)
    {
        if (this.ASPxTextBoxLogin.Text == "")
        {
            this.ASPxTextBoxLogin.CssClass = "defTitle login_utilizador_text";
        }
        else
        {
            this.ASPxTextBoxLogin.CssClass = "defTitle login_utilizador_text_default";
        }
    }

    protected void ASPxTextBoxServer_TextChanged(object sender, EventArgs e)
    {
        if (this.ASPxTextBoxServer.Text == "")
        {
            this.ASPxTextBoxServer.CssClass = "defTitle login_utilizador_text";
        }
        else
        {
            this.ASPxTextBoxServer.CssClass = "defTitle login_utilizador_text_default";
        }
    }

    /// <summary>
    /// Copies the chosen server into the editable server field, which is the value cmdLogin_Click
    /// actually reads.
    /// </summary>
    protected void ASPxComboBoxServers_ValueChanged(object sender, EventArgs e)
    {
        ASPxTextBoxServer.Text = ASPxComboBoxServers.Value.ToString();
    }
}
