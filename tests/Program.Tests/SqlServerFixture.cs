using System;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The SQL Server stand-in that tests/run.sh starts (stubs/SqlServer) on 127.0.0.1, at the port
    /// in SQLSERVER_PORT (1433 when unset). Each test class makes its own database on it.
    /// </summary>
    public class SqlServerFixture
    {
        public string Port { get; } = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";

        /// <summary>The password of the login sa (tests/run.sh starts the stand-in with it).</summary>
        public string Password { get; } = Environment.GetEnvironmentVariable("SQLSERVER_SA_PASSWORD") ?? "sa";

        public string ConnectionString(string database)
        {
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=" + Password + ";";
        }

        public string NewDatabaseName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
