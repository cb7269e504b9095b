/*
 * Tests UtilsDatabase directly against the SQL server. One test checks the connection, then
 * creates a database, builds a DBVersion table by hand and updates its version stamp. It then
 * checks that the update changes only the version and leaves the other columns as inserted. The
 * other test expects an unreachable server to be reported as false, not thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Database creation and the version stamp through UtilsDatabase, against the SQL Server stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public class UtilsDatabaseTests
    {
        private readonly SqlServerFixture _sql;

        public UtilsDatabaseTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void CreatesDatabaseAndReadsTypedRowsBack()
        {
            string master = _sql.ConnectionString("master");
            string name = _sql.NewDatabaseName("utils");

            Assert.True(UtilsDatabase.TestSqlConnection(master));
            // The name is new each run, so it must not exist before CreateDatabase.
            Assert.False(UtilsDatabase.CheckDatabaseExists(master, name));
            Assert.Equal(1, UtilsDatabase.CreateDatabase(master, name));
            Assert.True(UtilsDatabase.CheckDatabaseExists(master, name));

            string db = _sql.ConnectionString(name);
            // The table is built by hand with one row, so the test controls every value the update
            // might touch.
            SqlHelper.ExecuteNonQuery(db, CommandType.Text,
                "CREATE TABLE DBVersion (version nvarchar(50) NULL, app nvarchar(50) NULL, idDBVersion uniqueidentifier NOT NULL, updatedAt datetime NULL, active bit NULL)");
            Guid id = Guid.NewGuid();
            // Whole seconds round-trip exactly through a SQL datetime column, so the equality
            // check at 451 cannot fail on precision.
            DateTime when = new DateTime(2026, 3, 4, 5, 6, 7);
            SqlHelper.ExecuteNonQuery(db, CommandType.Text,
                "INSERT INTO DBVersion (version, app, idDBVersion, updatedAt, active) VALUES ('VERSION_NUMBER', 'time', @id, @when, @active)",
                new SqlParameter("@id", id), new SqlParameter("@when", when), new SqlParameter("@active", true));

            // The stamp goes from VERSION_NUMBER to "3.2.1" and exactly one row is reported
            // changed.
            Assert.Equal(1, UtilsDatabase.UpdateDatabaseVersion(db, "3.2.1"));
            Assert.Equal("3.2.1", UtilsDatabase.GetDatabaseVersion(db));

            // Rereads the row to confirm the update left the id, the timestamp and the active flag
            // as inserted.
            DataRow row = SqlHelper.ExecuteDataset(db, CommandType.Text, "SELECT * FROM DBVersion WHERE app = 'TIME'").Tables[0].Rows[0];
            Assert.Equal(id, (Guid)row["idDBVersion"]);
            Assert.Equal(when, (DateTime)row["updatedAt"]);
            Assert.True((bool)row["active"]);
        }

        [Fact]
        public void UnreachableServerIsReportedAsNoConnection()
        {
            // Nothing listens on port 1 and the connect timeout is 2 seconds, so the failure comes
            // back quickly as false.
            Assert.False(UtilsDatabase.TestSqlConnection("Data Source=127.0.0.1,1;Initial Catalog=master;User ID=sa;Password=sa;Connect Timeout=2;"));
        }
    }
}
