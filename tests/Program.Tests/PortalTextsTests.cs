using System;
using System.Data.SqlClient;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's texts (Resx.resx) as a user reads them behind the login: keys' own words, not
    /// another key's, and a formatted title filled.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalTextsTests : IClassFixture<PortalSite>
    {
        private readonly PortalSite _site;

        public PortalTextsTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void AMonthABackButtonAndAnApproveButtonReadTheirOwnWords()
        {
            Browser browser = LogIn();

            // April read "Searching for devices…", Back "Available to all departments" and the
            // Approve* keys "Approved vacations of the year {1} for employee {0}".
            string page = browser.Get("WorkFlow/VacationsOverall.aspx");
            Assert.Contains(">April<", page.Replace("\t", "").Replace("\r", "").Replace("\n", ""));
            Assert.DoesNotContain("Searching for devices", page);
            Assert.Contains("value=\"Back\"", browser.Get("Warnings/AddWarning.aspx"));
            page = browser.Get("WorkFlow/ApproveOlderVacations.aspx");
            Assert.Contains("value=\"Approve selected\"", page);
            Assert.DoesNotContain("Approved vacations of the year", page);
        }

        [Fact]
        public void TheLatesReportsTitleAndItsAuditShowTheirValues()
        {
            Browser browser = LogIn();
            string page = browser.Get("Reports/EmployeeDayResumeLate.aspx");

            Assert.Contains(">Summary of delays<", page);
            Assert.DoesNotContain("{0}", page);
            // The audit of the page's view: "View page {0}" filled with the report's title.
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            using (SqlCommand command = new SqlCommand("SELECT descriptionEN FROM SystemAudit WHERE descriptionEN LIKE '%delays%'", connection))
            {
                connection.Open();
                Assert.Equal("View page Summary of delays", command.ExecuteScalar());
            }
        }

        [Fact]
        public void GridColumnsReadWordsNotTheirFieldNames()
        {
            // ShowExceptions' columns and its employees' tree read their field names ("nameException", "name").
            string page = System.Text.RegularExpressions.Regex.Replace(LogIn().Get("Schedules/ShowExceptions.aspx"), "<[^>]+>", "|");
            Assert.Contains("|Employee|", page);
            Assert.Contains("|Name|", page);
            Assert.DoesNotContain("|nameException|", page);
            Assert.DoesNotContain("|name|", page);
        }

        private Browser LogIn()
        {
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "secret-37", true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            db.addUserRoles(idUser, "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d");
            Browser browser = new Browser(_site.Url);
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "secret-37");
            return browser;
        }
    }
}
