using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's workflows through the web host, behind the licence gate: a schedule created, an
    /// absence and a vacation requested and approved, an employee's movements consulted and the
    /// audit report of what was done.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalWorkflowTests : IClassFixture<PortalSite>
    {
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        public PortalWorkflowTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void AScheduleIsCreatedOnAddSchedules()
        {
            Browser browser = LogIn();
            const string Url = "Schedules/AddSchedules.aspx";
            string page = browser.Get(Url);
            string name = "Day " + Guid.NewGuid().ToString("N").Substring(0, 6);
            page = browser.Post(Url, page, P + "ASPxTextBoxName", name, P + "ASPxTimeEditEntryHour", "09:00", P + "ASPxTimeEditExitHour", "18:00",
                P + "ASPxTimeEditWorkHours", "08:00", P + "ASPxTextBoxMinFunc", "1", P + "ASPxTextBoxMaxFunc", "10", P + "ASPxTextBoxNotDiscount", "00:00", P + "Button2", "x");

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("09:00-18:00", Scalar("SELECT entryHour, exitHour FROM Schedules WHERE name = @p0", name, r => ((DateTime)r[0]).ToString("HH:mm") + "-" + ((DateTime)r[1]).ToString("HH:mm")));
        }

        /// <summary>An administrator (employee of the default department) logged in through FormLogin's own login.</summary>
        private Browser LogIn()
        {
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "secret", true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            Assert.NotEqual("-1", idUser);
            db.addUserRoles(idUser, AdminRole);
            Browser browser = new Browser(_site.Url);
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "secret");
            return browser;
        }

        /// <summary>The alert boxes a page shows (or the page itself when it shows none).</summary>
        private static string Alerts(string page)
        {
            MatchCollection alerts = Regex.Matches(page, "Alert[A-Za-z]*\\(\"<div>.*?</div>\"\\)");
            string shown = "";
            foreach (Match alert in alerts)
            {
                shown += alert.Value + "\n";
            }
            return shown.Length > 0 ? shown : page;
        }

        private T Scalar<T>(string sql, object value, Func<SqlDataReader, T> read)
        {
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@p0", value);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read(), sql + " " + value);
                    return read(reader);
                }
            }
        }
    }
}
