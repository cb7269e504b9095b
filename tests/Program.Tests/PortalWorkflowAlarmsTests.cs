using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>An alarm's time is kept as the "HH:mm" text its writers give.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>An alarm saved at 13:00 (5 s, relay 1) opens on AddAlarm with its seconds and time.</summary>
        [Fact]
        public void AStoredAlarmOpensOnAddAlarmWithItsTime()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idAlarm = db.AddOrUpdateAlarm("-1", "Sirene " + Guid.NewGuid().ToString("N").Substring(0, 6), "13:00", DateTime.Today, 1, 1, "2;3;4;5;6;", 5, true, "", 1);
            Guid north = Guid.NewGuid(), south = Guid.NewGuid();
            Scalar("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@p0, 'Sirene Norte', 931, GETDATE()); SELECT 1", north, r => 0);
            Scalar("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@p0, 'Sirene Sul', 932, GETDATE()); SELECT 1", south, r => 0);
            const string Url = "Configurations/AddAlarm.aspx?idAlarm=";
            Browser browser = LogIn();
            string page = browser.Get(Url + idAlarm);
            Assert.Matches("SecondsToPlay\"[^>]*value=\"5\".*ASPxTimeEditTime\"[^>]*value=\"13:00\"", page.Replace("\n", " "));

            // Both devices ticked and saved: the alarm keeps the two ids apart.
            Func<string, string> box = name => Regex.Match(page, "value=\"(\\d+)\" /><label[^>]*>" + name + "<").Groups[1].Value;
            page = browser.Post(Url + idAlarm, page, P + "ASPxDropDownEdit1$listBox", box("Sirene Norte"), P + "ASPxDropDownEdit1$listBox", box("Sirene Sul"), P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal(";" + north + ";" + south, Scalar("SELECT devicesIds FROM Alarm WHERE idAlarm = @p0", new Guid(idAlarm), r => r.GetString(0)), StringComparer.OrdinalIgnoreCase);
        }
    }
}
