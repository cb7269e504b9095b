namespace time.track
{
    using time.track.logic;

    /// <summary>
    /// AppLogic implements "service" classes/methods using by the whole application
    /// </summary>
    public class AppLogic
    {
        /// <summary>
        /// Logic class instance
        /// </summary>
        private readonly Logic logic;

        /// <summary>
        /// Application License instance
        /// </summary>
        private readonly framework.Licence dm;

        /// <summary>
        /// Logic class acessor
        /// </summary>
        public Logic Logic
        {
            get { return this.logic; }
        }

        /// <summary>
        /// Application License info acessor
        /// </summary>
        public framework.Licence FLicence
        {
            get { return this.dm; }
        }

        /// <summary>
        /// Builds the logic on the database of sqlConnectionString (its scripts in path\Database create
        /// or update it to this program's version) and reads the licence.
        /// </summary>
        public AppLogic(string clientID, string picturesLocattion, string sqlConnectionString, bool useCloud, string path, string language)
        {
            this.logic = new Logic(clientID, picturesLocattion, sqlConnectionString, useCloud, path, language, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            this.dm = new framework.Licence();
        }
    }
}
