namespace time.track.logic
{
    public class Logic
    {
        #region Instances
        private readonly DataLayer.DataLayer dbMethods;
        private readonly Core core;

        #endregion

        #region Properties

        public DataLayer.DataLayer DbMethods => dbMethods;
        public Parameters Parameters { get; set; }
        public Core Core => core;

        /// <summary>
        /// Set by the back office's report screens while their designer edits a rule report, and
        /// read back by them.
        /// </summary>
        public static bool isRule { get; set; }

        /// <summary>
        /// Name of the report the designer saves (set by the report screens).
        /// </summary>
        public static string reportName { get; set; }
        #endregion

        #region Constructor
        public Logic(string clientID, string picturesLocattion, string sqlConnectionString, bool useCloud, string path, string language, string appVersion)
        {
            dbMethods = new DataLayer.DataLayer(clientID, picturesLocattion, sqlConnectionString, useCloud);
            if (dbMethods.ConnectionString != "")
            {
                if (!useCloud || (useCloud && clientID != ""))
                {
                    dbMethods.CheckDatabaseVersion(path, language, appVersion);
                }
            }
            this.Parameters = new Parameters(this);
            core = new Core(this);
        }
        #endregion

        #region Load Parameters

        public void LoadParameters(string picturesLocattion)
        {
            this.Parameters.AllAuxTab.Parameters = DbMethods.getAllParameters();
            this.Parameters = this.Parameters.LoadParameters(this.Parameters, this.Parameters.AllAuxTab.Parameters);
            this.Parameters.LoadConfigurationParametro(picturesLocattion);
        }

        #endregion
    }

}
