using System;
using Xunit;

namespace Program.Tests
{
    /// <summary>Issue 93: an alarm's time is kept as the "HH:mm" text its writers give.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>An alarm saved at 13:00 (5 s, relay 1) opens on AddAlarm with its seconds and time.</summary>
        [Fact]
        public void AStoredAlarmOpensOnAddAlarmWithItsTime()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idAlarm = db.AddOrUpdateAlarm("-1", "Sirene " + Guid.NewGuid().ToString("N").Substring(0, 6), "13:00", DateTime.Today, 1, 1, "2;3;4;5;6;", 5, true, "", 1);
            string page = LogIn().Get("Configurations/AddAlarm.aspx?idAlarm=" + idAlarm);
            Assert.Matches("SecondsToPlay\"[^>]*value=\"5\".*ASPxTimeEditTime\"[^>]*value=\"13:00\"", page.Replace("\n", " "));
        }
    }
}
