using System;
using System.IO;
using System.Security.Cryptography;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The tests that encode settings with a key file of their own: Globals keeps the key it read
    /// first, so they run on their own, after the others.
    /// </summary>
    [CollectionDefinition("EncodedSettings", DisableParallelization = true)]
    public class EncodedSettingsCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    /// <summary>
    /// The portal's engine (009): built on the portal's folder (PortalURL set in App.config), it reads
    /// AppDatabase.txt, builds Logic against the SQL Server stand-in (the database made by the code's
    /// own scripts) and loads the parameters.
    /// </summary>
    [Collection("EncodedSettings")]
    public class TimeTrackTests
    {
        private readonly SqlServerFixture _sql;

        public TimeTrackTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void TimeTrackBuildsLogicFromTheSettingsFileAndLoadsTheParameters()
        {
            string site = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "Database"));
            foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database")))
            {
                File.Copy(script, Path.Combine(site, "Database", Path.GetFileName(script)));
            }
            byte[] key = new byte[1024];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(key);
            }
            File.WriteAllBytes(Path.Combine(site, "BrandingItens.dll"), key);

            // As the portal's FormDatabase writes it: service flag|connection string|cloud|site|language.
            string connectionString = _sql.ConnectionString(_sql.NewDatabaseName("portal"));
            EncryptDecryptFiles.Keys = null;
            File.WriteAllText(Path.Combine(site, "AppDatabase.txt"), Globals.Encode("False|" + connectionString + "|False|" + site + "|PT", site));

            try
            {
                TimeLogic.TimeTrack timeTrack = new TimeLogic.TimeTrack(site, "6.0.0.0");

                Assert.NotNull(timeTrack.Logic);
                Assert.Equal(connectionString, timeTrack.Logic.DbMethods.ConnectionString);

                timeTrack.LoadParameters();

                Assert.True(timeTrack.Logic.Parameters.AllAuxTab.Parameters.Rows.Count > 0);
            }
            finally
            {
                Directory.Delete(site, true);
            }
        }
    }
}
