namespace time.track
{
    /// <summary>
    /// Holds the connection string for the external PHC database. The string is fixed at
    /// construction; VerifyConnection opens it.
    /// </summary>
    public class PHCDataConnector
    {
        private readonly string connectionString;

        public PHCDataConnector(string connString)
        {
            this.connectionString = connString;
        }

        /// <summary>
        /// The connection string of the PHC database.
        /// </summary>
        public string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// Whether the PHC database takes the connection string.
        /// </summary>
        public bool VerifyConnection()
        {
            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    connection.Open();
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
