/*
 * Builds the per-application context for the time-tracking portal. The constructor normalizes the
 * server path, works out the portal URL from configuration or from the current request, picks
 * branding from marker files, and reads an encoded database file whose fields are used to create
 * the Logic instance. Any exception during construction is logged as fatal and swallowed, so the
 * constructor still returns, with fields set only up to the step that failed. LoadParameters is
 * called afterwards and relies on Logic, and the authenticated user it holds, to load auxiliary
 * tables and parameters.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using time.track.framework;
using time.track.logic;
using time.track.utils.Shared;

namespace TimeLogic
{
    public class TimeTrack
    {
        #region Member Variables

        /// <summary>
        /// Assigned only in the constructor, and only when a non-empty database file was found and
        /// its decoded fields parsed; in every other case it stays null.
        /// </summary>
        public Logic Logic { get; } = null;

        #endregion

        #region Properties

        public string PicturesPath { get; set; }

        public Licence fLicence { get; } = new Licence();

        public string PortalUrl { get; set; }

        public string TitleApplication { get; set; }

        public string FooterApplication { get; set; }

        public bool BrandConfig { get; set; }

        #endregion

        #region Cloud Properties

        public bool UseCloud { get; set; } = false;

        public string CompanySite { get; set; }
        public string SolutionSite { get; set; }
        public string HelpdeskSite { get; set; } = null;

        #endregion

        #region Constructor

        public TimeTrack(string serverPath, string appVersion)
        {
            try
            {
                // A null serverPath throws here and lands in the catch. The trailing backslash
                // lets later code append file and folder names directly.
                if (!serverPath.EndsWith("\\"))
                {
                    serverPath += "\\";
                }

                // Makes relative file paths in this process resolve against the application base
                // directory rather than whatever directory was current before.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                fLicence = new Licence();

                this.PicturesPath = serverPath + "images\\";

                if (ConfigurationManager.AppSettings["PortalURL"] != null && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["PortalURL"]))
                {
                    PortalUrl = ConfigurationManager.AppSettings["PortalURL"].ToString();
                }
                else
                {
                    // Reached only without a PortalURL setting. This needs a live HttpContext, so
                    // constructing outside a request throws into the catch.
                    System.Web.HttpRequest p_solicitacao = System.Web.HttpContext.Current.Request;
                    string appVirtPath = HttpRuntime.AppDomainAppVirtualPath;
                    string authority = p_solicitacao.Url.Authority;
                    string scheme = p_solicitacao.Url.Scheme;

                    // The test host is checked first because the general cloud host name is a
                    // substring of it; in the reverse order a test host would be rewritten to the
                    // general one. Both branches force https.
                    if (authority.Contains("test.cloud.portal.example"))
                    {
                        scheme = "https";
                        authority = "test.cloud.portal.example";
                    }
                    else if (authority.Contains("cloud.portal.example"))
                    {
                        scheme = "https";
                        authority = "cloud.portal.example";
                    }

                    PortalUrl = string.Format("{0}://{1}{2}", scheme, authority, appVirtPath);
                }

                // The trailing slash lets relative paths be appended to PortalUrl directly.
                if (!PortalUrl.EndsWith("/"))
                {
                    PortalUrl = PortalUrl + "/";
                }

                // Parent folder of serverPath, used as the fallback location for the database
                // file; for example "C:\site\app\" is trimmed to "C:\site\app", whose parent gives
                // "C:\site\".
                string dbFilePath = Directory.GetParent(serverPath.Substring(0, serverPath.Length - 1)).FullName + "\\";

                #region Brand
                // Marker files are checked in order and the first one found wins; BrandConfig is
                // false only for the default branding in the final branch.
                if (System.IO.File.Exists(serverPath + "DordeBex.txt"))
                {
                    this.BrandConfig = true;
                    this.TitleApplication = "ELREVAN Group";
                    this.FooterApplication = "DordeBex Time v6";
                    this.CompanySite = "";
                    this.SolutionSite = "";
                    this.HelpdeskSite = "";
                }
                else if (System.IO.File.Exists(serverPath + "Obvatec.txt"))
                {
                    this.BrandConfig = true;
                    this.TitleApplication = "Obvatec";
                    this.FooterApplication = "Time.cub v6";
                    this.CompanySite = "http://www.brand-one.example/";
                    this.SolutionSite = "";
                    this.HelpdeskSite = "";
                }
                else if (System.IO.File.Exists(serverPath + "lormelin.txt"))
                {
                    this.BrandConfig = true;
                    this.TitleApplication = "Dordenia";
                    this.FooterApplication = "lormelin v6";
                    this.CompanySite = "http://www.brand-two.example/";
                    this.SolutionSite = "";
                    this.HelpdeskSite = "";
                }
                else
                {
                    this.BrandConfig = false;
                    this.TitleApplication = "Dalbevia Technologies";
                    this.FooterApplication = "time.track v6";
                    this.CompanySite = "https://www.vendor.example";
                    this.SolutionSite = "https://solution.example/";
                    this.HelpdeskSite = "http://helpdesk.vendor.example/";
                }
                #endregion

                string appDatabase = "";

                string dbFileName = serverPath + "AppDatabase.txt";
                // The database file in serverPath takes priority over the one in its parent
                // folder; if neither exists, appDatabase stays empty and Logic is not created.
                if (System.IO.File.Exists(dbFileName))
                {
                    appDatabase = System.IO.File.ReadAllText(dbFileName);
                }
                else
                {
                    dbFileName = dbFilePath + "AppDatabase.txt";
                    if (System.IO.File.Exists(dbFileName))
                    {
                        appDatabase = System.IO.File.ReadAllText(dbFileName);
                    }
                }

                if (appDatabase != "")
                {
                    // The decoded text must hold at least five '|'-separated fields; from index 1
                    // up to the last three is the connection string (it may hold '|'), then
                    // the cloud flag, the path and the language. Fewer fields or a
                    // non-boolean cloud flag throws into the catch.
                    string[] values = Globals.Decode(appDatabase, serverPath).Split('|');
                    // For six fields "x|a|b|true|p|en", values.Length - 4 is 2, so fields 1 and 2
                    // are rejoined as "a|b", the flag is "true" and the language "en"; field 0 is
                    // never read.
                    string sqlConnectionString = string.Join("|", values, 1, values.Length - 4);
                    UseCloud = Convert.ToBoolean(values[values.Length - 3]);
                    string language = values[values.Length - 1];
                    string cloudAccountID = "";
                    // The cloud account id is read from the session only in cloud mode and only
                    // when a session exists; otherwise Logic gets an empty id.
                    if (IsCloud())
                    {
                        Log.Debug("Portal mode Cloud");
                        if (HttpContext.Current.Session != null)
                        {
                            cloudAccountID = HttpContext.Current.Session["CloudAccountID"]?.ToString() ?? "";
                        }
                    }

                    Logic = new Logic(cloudAccountID, PicturesPath, sqlConnectionString, UseCloud, serverPath, language, appVersion);
                }
            }
            catch(Exception ex)
            {
                // Nothing is rethrown, so callers receive no error and must cope with a partly
                // initialized object.
                Log.Fatal("Error create TimeTrack logic instance!!!!", ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the user context first: the user counts as admin when UserRoles contains the
        /// admin role id. Auxiliary tables are then fetched with the licence's portal module and
        /// that context, after which Logic loads its parameters with the pictures path, followed by
        /// the auxiliary parameters.
        /// </summary>
        public void LoadParameters()
        {
            bool allReasonsAvailable = true;
            bool isAdmin = false;
            string idUser = Oids.oidUsers;
            // Without an authenticated user, the fixed id above is used with all reasons available
            // and not as admin.
            if (Logic.Parameters.UserAutentication != null)
            {
                allReasonsAvailable = Logic.Parameters.UserAutentication.AllReasonsAvailable;
                idUser = Logic.Parameters.UserAutentication.IdUser;
                isAdmin = Logic.Parameters.UserAutentication.UserRoles.ContainsKey(Oids.oidRolesAdmin);
            }

            this.Logic.Parameters.AllAuxTab = this.Logic.DbMethods.getAllAuxTables(this.fLicence.ModulePortal, allReasonsAvailable, idUser, isAdmin);

            this.Logic.LoadParameters(PicturesPath);
            this.Logic.Parameters.LoadAuxiliarParameters();
        }

        /// <summary>
        /// Returns UseCloud, which stays false unless the decoded database file set it.
        /// </summary>
        public bool IsCloud()
        {
            return this.UseCloud;
        }

        #endregion
    }
}
