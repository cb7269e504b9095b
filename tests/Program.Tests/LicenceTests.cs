/*
 * Checks from two sides that an installation stays unlicensed. With no licence file, a fresh
 * Licence reports the demo version type, needs registering, has no module enabled, no SMS or login
 * counts, and an expired update date. Then every file under the repository root, skipping .git,
 * bin and obj, is copied in turn into a temporary folder under each licence file name.
 * UpdateLicence must refuse every copy, and the same Licence instance must end with no portal
 * module and no key rows.
 */
using System;
using System.IO;
using System.Linq;
using time.track.framework;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The licence stays in force: with no licence file, or with any file this repository holds put in
    /// its place, the installation is unregistered.
    /// </summary>
    public class LicenceTests
    {
        [Fact]
        public void WithNoLicenceFileTheInstallationIsUnregistered()
        {
            Licence licence = new Licence();
            time.track.logic.Version version = licence.GetLicenceInfo("Portal");

            Assert.True(Licence.NeedToRegister());
            Assert.Equal("", Licence.GetVersion());
            Assert.Equal(time.track.logic.Version.VersionType.DEMO, version.AppVersionType);
            Assert.False(licence.ModulePortal || licence.ModuleExportation || licence.ModuleTaskManagement || licence.ModulePackageHours
                || licence.ModuleScales || licence.ModuleScalesServices || licence.ModuleProofOfLife || licence.ModuleTelework
                || licence.ModuleTemperature || licence.ModuleService || licence.EticadataProcess || licence.TimeCloud);
            Assert.Equal(0, licence.NumberSms + licence.NumberSMSCloud + licence.NumberLoginsCloud);
            // The update expiry date must already lie in the past.
            Assert.True(licence.UpdateExpiringDate < DateTime.Now);
        }

        [Fact]
        public void NoFileOfTheRepositoryIsAcceptedAsLicence()
        {
            // A path is skipped when any of its folder segments is exactly .git, bin or obj.
            string[] files = Directory.EnumerateFiles(FindRepositoryRoot(), "*", SearchOption.AllDirectories)
                .Where(f => !f.Split(Path.DirectorySeparatorChar).Any(p => p == ".git" || p == "bin" || p == "obj"))
                .ToArray();
            // Without this check an empty enumeration would let the loop pass without testing
            // anything.
            Assert.NotEmpty(files);

            string folder = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Licence licence = new Licence();
                foreach (string file in files)
                {
                    // Each file is tried under both names, one at a time. The copy is deleted
                    // before the next try, so the folder never holds more than one candidate.
                    foreach (string name in new[] { "timetrack.license", Licence.DataBaseLicenceFileName })
                    {
                        File.Copy(file, Path.Combine(folder, name), true);
                        // The offending file's path is the assertion message.
                        Assert.False(licence.UpdateLicence(folder + Path.DirectorySeparatorChar), file);
                        File.Delete(Path.Combine(folder, name));
                    }
                }
                Assert.False(licence.ModulePortal);
                Assert.Equal(0, licence.DtLicenceKeys.Rows.Count);
            }
            finally
            {
                // The finally block removes the folder, and any copy still in it, even when an
                // assertion fails mid-loop.
                Directory.Delete(folder, true);
            }
        }

        private static string FindRepositoryRoot()
        {
            // Climbs from the test binaries' folder toward the drive root. Parent becomes null at
            // the root, which ends the loop and leads to the throw.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, "Program.sln")))
                {
                    return dir.FullName;
                }
            }
            throw new DirectoryNotFoundException("Program.sln");
        }
    }
}
