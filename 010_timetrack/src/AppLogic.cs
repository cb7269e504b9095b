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
        private readonly Logic dl;

        /// <summary>
        /// Application License instance
        /// </summary>
        private readonly framework.Licence dm;

        /// <summary>
        /// Logic class acessor
        /// </summary>
        public Logic Logic
        {
            get { return this.dl; }
        }

        /// <summary>
        /// Application License info acessor
        /// </summary>
        public framework.Licence FLicence
        {
            get { return this.dm; }
        }

        /// <summary>
        /// Both fields are readonly, so only a constructor can assign them. Logic and FLicence
        /// return whatever it stored, or null if it stored nothing.
        /// </summary>
        public AppLogic(string clientID, string picturesLocattion, string sqlConnectionString, bool useCloud, string path, string language)
        {
        }
    }
}
