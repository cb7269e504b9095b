/*
 * Runs the built back office as a separate mono process against a new database and checks that it
 * writes its start audit row. The build output is copied into a temporary folder, an XDG data
 * folder is made there, and the database settings are saved through AppParameters. The test then
 * starts the process and polls the audit table until one of three things happens: the start row
 * appears, the process exits, or the tries run out. Finally it stops the process if it is still
 * running, gathers the log's errors, deletes the folder and asserts on the row.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    public partial class BackOfficeLoginTests
    {
        [Fact]
        public void StartWritesTheAppStartAuditRow()
        {
            // The back office (time.track.exe) started as a user starts it, from a folder of its own with
            // its settings file AppDatabase.txt (the code's writer) and its desktop entry already made:
            // it creates the database, audits its start and stops at the licence window.
            string folder = Path.Combine(Path.GetTempPath(), "backoffice-" + Guid.NewGuid().ToString("N"));
            string program = Path.Combine(ServiceFixture.Root, "time.track", "bin", "Debug", "net48");
            Directory.CreateDirectory(Path.Combine(folder, "xdg", "applications"));
            foreach (string file in Directory.GetFiles(program, "*", SearchOption.AllDirectories))
            {
                // The substring keeps the file's path relative to the build folder, with its
                // leading separator, so appending it to the folder mirrors each subfolder; the
                // directory is made first because File.Copy does not create it.
                Directory.CreateDirectory(Path.GetDirectoryName(folder + file.Substring(program.Length)));
                File.Copy(file, folder + file.Substring(program.Length));
            }
            File.WriteAllText(Path.Combine(folder, "xdg", "applications", "time.track.desktop"), "");
            string connection = _sql.ConnectionString(_sql.NewDatabaseName("bostart"));
            // Skipping the constructor leaves only the four settings set below, so nothing else is
            // taken from the test runner's folder.
            AppParameters settings = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            // The trailing slash matters because PathToExe is built by plain concatenation onto
            // RootFolder.
            settings.RootFolder = folder + "/";
            settings.PathToExe = settings.RootFolder + "time.track.exe";
            settings.SqlConnectionString = connection;
            settings.Language = "PT";
            EncryptDecryptFiles.Keys = null; // encoded with the copied program's key file, not another test's
            settings.SaveDatabaseParameters();

            // Starting a second early keeps a row stamped as the process launches inside the
            // searched range.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ProcessStartInfo info = new ProcessStartInfo("mono", "time.track.exe") { WorkingDirectory = folder, UseShellExecute = false };
            // Points the process's XDG data lookup at the folder's own xdg folder, where the
            // desktop entry was written.
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(folder, "xdg");
            DataRow row = null;
            string exited = "running";
            using (Process backOffice = Process.Start(info))
            {
                try
                {
                    DataLayer.DataLayer db = new DataLayer.DataLayer("", "", connection, false);
                    // Up to 360 polls 500 ms apart, about three minutes, ending early once the row
                    // is found or the program has exited.
                    for (int i = 0; i < 360 && row == null && !backOffice.HasExited; i++)
                    {
                        Thread.Sleep(500);
                        DataTable audit = null;
                        // A query can fail while the program is still creating the database; the
                        // failure leaves audit null and the next poll tries again.
                        try { audit = db.GetSystemAuditByDate(start, DateTime.Now.AddMinutes(1), "", 0); } catch (Exception) { }
                        row = audit?.Rows.Cast<DataRow>().FirstOrDefault(r => r["idSystemAuditType"].ToString() == Oids.oidSystemAuditTypeAppStart);
                    }
                }
                finally
                {
                    // The exit code goes into the assertion message; a program still running is
                    // killed so it does not outlive the test.
                    if (backOffice.HasExited) exited = "exited " + backOffice.ExitCode;
                    else backOffice.Kill();
                }
            }
            string log = Path.Combine(folder, "time.track.log");
            // Up to 20 error or exception lines are read before the folder, and the log with it,
            // is deleted.
            string errors = File.Exists(log) ? string.Join("\n", File.ReadAllLines(log).Where(l => l.Contains(" ERROR ") || l.Contains("Exception")).Take(20)) : "no log";
            Directory.Delete(folder, true);

            Assert.True(row != null, "no start audit row; the program " + exited + "; its log's errors:\n" + errors);
            Assert.Equal("service", row["nameUser"]);
            Assert.Equal("time.track", row["app"]);
        }
    }
}
