namespace time.track
{
    public partial class FormMain
    {
        /// <summary>
        /// The code of the integration plan the SAP screens work under (TBL_INTEGRATION's code,
        /// e.g. "nb"); empty for the plain layout.
        /// </summary>
        public string SubClass { get; set; } = "";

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
