namespace time.track
{
    public partial class FormMain
    {
        /// <summary>
        /// The code of the integration plan the SAP screens work under (TBL_INTEGRATION's code,
        /// e.g. "nb"); empty for the plain layout.
        /// </summary>
        public string SubClass { get; set; } = "";

        /// <summary>
        /// The login of the user logged in (the imports sign the rows they write with it).
        /// </summary>
        public static string UserCode
        {
            get
            {
                var user = Parametro.appLogic == null || Parametro.appLogic.Logic == null ? null : Parametro.appLogic.Logic.Parameters.UserAutentication;
                return user == null ? "" : user.Login;
            }
        }

        /// <summary>
        /// Opens the integration of that name in the import/export screen ("SAP" gives the SAP hub).
        /// </summary>
        public System.Windows.Forms.Control OpenForm2(string name)
        {
            return ((ImportExport)OpenScreen(time.track.logic.ListMenus.ImportExport)).OpenIntegration("Integration_" + name);
        }

        private RegistryCache registryCache;

        /// <summary>
        /// The texts the integration screens read by key, in this window's culture.
        /// </summary>
        public RegistryCache RegistryCache
        {
            get { return registryCache ?? (registryCache = new RegistryCache(() => culture)); }
        }
    }
}
