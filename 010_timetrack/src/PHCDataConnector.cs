namespace time.track
{
    /// <summary>
    /// Holds the connection string for the external PHC database. The string is fixed at
    /// construction; nothing here opens a connection.
    /// </summary>
    public class PHCDataConnector
    {
        private readonly string connectionString;

        public PHCDataConnector(string connString)
        {
            this.connectionString = connString;
        }
    }
}
