namespace time.track
{
    /// <summary>
    /// Holds the connection string for the external Access database. The string is fixed at
    /// construction; nothing here opens a connection.
    /// </summary>
    public class AccessDataConnector
    {
        private readonly string connectionString;

        public AccessDataConnector(string connString)
        {
            this.connectionString = connString;
        }
    }
}
