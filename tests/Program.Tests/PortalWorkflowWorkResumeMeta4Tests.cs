/*
 * Two portal tests drive pages through a logged-in Browser, which GETs each page and then POSTs
 * form fields against the returned page. The first recalculates one day for two employees on
 * Regularizacao, then consults EmployeeWorkResume twice, feeding each response back as the next
 * post's page, and checks the name order both times. The second stores two vacation days directly
 * through DataLayer, logs in with the exportation module and posts Meta4 over a range around them.
 * It then expects one row that spans both days.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>EmployeeWorkResume's Consult keeps its sorted grid in view state; Meta4 lists an employee's vacation span.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>Two employees' recalculated day, consulted twice on EmployeeWorkResume: the rows come sorted by name both times.</summary>
        [Fact]
        public void EmployeeWorkResumeConsultsTwiceWithItsRowsSortedByName()
        {
            string bruno = AddEmployee("Bruno Resumo"), ana = AddEmployee("Ana Resumo");
            // The first of the current month, so the consult below for this month's year and month
            // covers it.
            DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            string date = day.ToString("yyyy-MM-dd");
            Browser browser = LogIn();
            // Each employee id is sent under both tree keys; this same array drives the
            // recalculation and, once extended, both consults.
            string[] selection = { P + "ddNodes$TreeDeps$N", bruno, P + "ddNodes$TreeDeps$N", ana, P + "ddNodes$TreeDeps$S", bruno, P + "ddNodes$TreeDeps$S", ana };
            browser.Post("Employees/Regularizacao.aspx", browser.Get("Employees/Regularizacao.aspx"), Concat(selection, P + "ASPxDateEdit1", date, P + "ASPxDateEdit2", date, P + "ASPxRadioButtonList", "1", P + "ASPxButtonRecalc", "x"));

            const string Url = "Employees/EmployeeWorkResume.aspx";
            string page = browser.Get(Url);
            // The year option's value is read from the page rather than assumed; the pattern
            // accepts the selected attribute before or after value. Without a match,
            // Groups[1].Value is an empty string.
            string year = Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"(\\d+)\"(?: selected=\"selected\")?>\\s*" + day.Year + "\\s*</option>").Groups[1].Value;
            // The month is posted zero-based: March goes as "2".
            selection = Concat(selection, P + "ASPxComboBoxYear", year, P + "ASPxComboBoxMonth", (day.Month - 1).ToString(), P + "ASPxButtonConsult", "x");
            page = browser.Post(Url, page, selection);
            // Newlines are replaced because '.' in the pattern doesn't match them, and the two
            // rows sit on different lines.
            Assert.Matches("<td>Ana Resumo</td>.*<td>Bruno Resumo</td>", page.Replace("\n", " "));
            // The second post is built from the first response, so the order must survive a
            // postback that starts from that page.
            page = browser.Post(Url, page, selection);
            Assert.Matches("<td>Ana Resumo</td>.*<td>Bruno Resumo</td>", page.Replace("\n", " "));
        }

        /// <summary>An employee's two approved vacation days, consulted on Meta4: one span with its dates, number, name and type FA.</summary>
        [Fact]
        public void Meta4ListsAnEmployeesVacationDaysAsOneSpan()
        {
            string carla = AddEmployee("Carla Meta");
            DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 2);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            foreach (DateTime d in new[] { day, day.AddDays(1) })
            {
                // Each vacation runs from midnight to 23:59 of its day, giving two adjacent
                // single-day entries.
                db.addEmployeeVacations(carla, d, d.AddDays(1).AddMinutes(-1), 1, "", true, "", out _, true);
            }
            Browser browser = PortalModulesTests.LogIn(_site, "ModuleExportation");

            const string Url = "ImportExport/Meta4.aspx";
            // The range from day-1 to day+5 brackets both vacation days.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", carla, P + "ddNodes$TreeDeps$S", carla,
                P + "ASPxDateEdit1", day.AddDays(-1).ToString("yyyy-MM-dd"), P + "ASPxDateEdit2", day.AddDays(5).ToString("yyyy-MM-dd"), P + "ButtonImport", "x");

            int number = Scalar("SELECT number FROM Employees WHERE idEmployees = @p0", new Guid(carla), r => r.GetInt32(0));
            // The two days merge into one span from day to day+1: for day 2 the cells read 02 and
            // 03 of the month. The invariant culture keeps '/' as the date separator.
            Assert.Contains("<td>0</td><td>44</td><td>" + number + "</td><td>" + day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 00:00:00</td><td>"
                + day.AddDays(1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 00:00:00</td><td>FA</td><td>Carla Meta</td>", page);
        }
    }
}
