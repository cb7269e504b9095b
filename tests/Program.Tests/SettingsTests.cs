using System;
using System.IO;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The connection settings (AppDatabase.txt, AppSettings.txt) are written through Globals.Encode
    /// with the install's key file BrandingItens.dll beside the program, and read back through Decode.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void EncodedSettingReadsBackWithTheInstallKey()
        {
            string folder = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var key = new byte[64];
            new Random(7).NextBytes(key);
            File.WriteAllBytes(Path.Combine(folder, "BrandingItens.dll"), key);

            EncryptDecryptFiles.Keys = null;
            string plain = "Data Source=127.0.0.1,1433;Initial Catalog=timetrack;User ID=sa;Password=x;";
            string encoded = Globals.Encode(plain, folder);

            Assert.NotEqual(plain, encoded);
            Assert.DoesNotContain("Initial Catalog", encoded);
            Assert.Equal(plain, Globals.Decode(encoded, folder));
        }
    }
}
