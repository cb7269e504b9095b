using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The portal's report pages through the web host, behind the licence gate: the menu offers a
    /// report to the users whose functions allow it, and the day resume pages print, for two
    /// employees with their stored days, each employee's days of their kind.
    /// </summary>
    [Collection("EncodedSettings")]
    public class PortalReportsTests : IClassFixture<PortalSite>
    {
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        private const string P = "ctl00$ContentPlaceHolder1$";
        private readonly PortalSite _site;

        public PortalReportsTests(PortalSite site)
        {
            _site = site;
        }

        [Fact]
        public void TheMenuOffersAReportPageOnlyToAUserWithItsFunction()
        {
            // A role with the extra hours summary's function only.
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idRole = db.addRoles("Reports " + Guid.NewGuid().ToString("N").Substring(0, 6), "", true, false, false);
            db.AddFunctionsRoles("6ed1555a-481d-41e7-aee1-a5eea3c4b178", idRole);
            LogIn(idRole, out string page);

            Assert.Contains("Reports/EmployeeDayResumeExtraHours.aspx", page);
            Assert.DoesNotContain("Reports/EmployeeDayResumeFaults.aspx", page);
            Assert.DoesNotContain("Reports/ReportBirthdays.aspx", page);
        }

        [Fact]
        public void TheDayResumeSummariesPrintEachEmployeesDaysOfTheirKind()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);

            string extra = Report(browser, "Reports/EmployeeDayResumeExtraHours.aspx", employees);
            Assert.Contains("Ana Lima", extra);
            Assert.Contains("01:30", extra);
            Assert.DoesNotContain("Rui Costa", extra);

            string faults = Report(browser, "Reports/EmployeeDayResumeFaults.aspx", employees);
            Assert.Contains("Rui Costa", faults);
            Assert.Contains("2026-12-02", faults);
            Assert.DoesNotContain("Ana Lima", faults);

            string late = Report(browser, "Reports/EmployeeDayResumeLate.aspx", employees);
            Assert.Contains("Ana Lima", late);
            Assert.Contains("00:15", late);
            Assert.DoesNotContain("2026-12-02", late);
        }

        /// <summary>The day resume's default layout (the simple day resume): each employee with own days.</summary>
        [Fact]
        public void TheDayResumesDefaultLayoutPrintsBothEmployeesWithTheirMovements()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);

            string page = Report(browser, "Reports/EmployeeDayResume.aspx?extraHours=false", employees);
            int ana = page.IndexOf("Ana Lima"), rui = page.IndexOf("Rui Costa");
            Assert.True(ana >= 0 && rui > ana, page);
            Assert.InRange(page.IndexOf("09:15"), ana, rui);
            Assert.InRange(page.IndexOf("19:00"), ana, rui);
        }

        /// <summary>The treatment page lists the chosen employees' days, each with its movements.</summary>
        [Fact]
        public void TheTreatmentPageListsEachEmployeesDays()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            Browser browser = LogIn(AdminRole, out _);

            const string Url = "Employees/Regularizacao.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-02", P + "ASPxButtonConsult", "x");
            string grid = page.Substring(Math.Max(0, page.IndexOf("gridExceptionList")));

            Assert.Matches("<td>2026-12-01</td><td>41</td><td>Ana Lima</td><td>Sales</td><td>09:15</td><td>19:00</td>", grid);
            Assert.Matches("<td>2026-12-02</td><td>42</td><td>Rui Costa</td>", grid);
        }

        /// <summary>
        /// The vacations map in the layout with departments (ShowEmployeesDepartmentInAllReports):
        /// each employee with the department and the vacation days.
        /// </summary>
        [Fact]
        public void TheVacationsMapWithDepartmentsPrintsEachEmployeesDepartmentAndDays()
        {
            string[] employees = TwoEmployeesWithTheirDays();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            db.addEmployeeVacations(employees[0], new DateTime(2026, 12, 1), new DateTime(2026, 12, 3), 3, "", true, "", out _, true);
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                new SqlCommand("INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES (NEWID(), N'ShowEmployeesDepartmentInAllReports', N'True', N'False', GETDATE())", connection).ExecuteNonQuery();
            }
            Browser browser = LogIn(AdminRole, out _);

            const string Url = "Reports/ReportVacationsOverall.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxComboBoxYear", Option(page, "ASPxComboBoxYear", "2026"), P + "ASPxComboBoxPeriod", Options(page, "ASPxComboBoxPeriod")[0],
                P + "ASPxComboBoxMonth", Options(page, "ASPxComboBoxMonth")[11], P + "ASPxButtonReport", "x");
            string document = page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\"")));

            Assert.Contains("Departamento", document);
            Assert.Matches("Ana Lima</td><td>Sales</td><td>F</td><td>F</td><td>F</td><td></td>", document);
            Assert.Matches("Rui Costa</td><td>Sales</td><td></td>", document);
        }

        private static string[] Options(string page, string combo)
        {
            string select = Regex.Match(page, "<select name=\"" + Regex.Escape(P + combo) + "\"[\\s\\S]*?</select>").Value;
            MatchCollection options = Regex.Matches(select, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\"");
            string[] values = new string[options.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = options[i].Groups[1].Value;
            }
            return values;
        }

        private static string Option(string page, string combo, string text)
        {
            return Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\"(?: selected=\"selected\")?>\\s*" + text + "\\s*</option>").Groups[1].Value;
        }

        /// <summary>
        /// The page with both employees checked in its tree and December's first two days, after its
        /// report button: the document its viewer shows (none when the page found no data).
        /// </summary>
        private static string Report(Browser browser, string url, string[] employees)
        {
            string page = browser.Get(url);
            Assert.EndsWith(url.Split('?')[0], browser.LastUrl);
            page = browser.Post(url, page, P + "ddNodes$TreeDeps$N", employees[0], P + "ddNodes$TreeDeps$N", employees[1],
                P + "ddNodes$TreeDeps$S", employees[0], P + "ddNodes$TreeDeps$S", employees[1],
                P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-02", P + "ASPxButtonReport", "x");
            Assert.DoesNotContain("Server Error", page);
            int viewer = page.IndexOf("ASPxWebDocumentViewer1\"");
            return viewer < 0 ? "" : page.Substring(viewer);
        }

        /// <summary>
        /// Ana: on the 1st 9:15-19:00, 1:30 extra and 15 minutes late; Rui: on the 1st 8:00-16:00,
        /// on the 2nd a fault. Their stored days, as the day's calculation leaves them.
        /// </summary>
        private string[] TwoEmployeesWithTheirDays()
        {
            string department = Guid.NewGuid().ToString(), ana = Guid.NewGuid().ToString(), rui = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(_site.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("INSERT INTO Department (idDepartment, name) VALUES (@dep, 'Sales'); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@ana, 'Ana Lima', '41', @dep, 1); " +
                    "INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@rui, 'Rui Costa', '42', @dep, 1); " +
                    Day("@ana", "2026-12-01", "09:15", "19:00", "08:00", "01:30", 1, "00:15", 0) +
                    Day("@rui", "2026-12-01", "08:00", "16:00", "08:00", "00:00", 0, "00:00", 0) +
                    Day("@rui", "2026-12-02", null, null, "00:00", "00:00", 0, "00:00", 1), connection);
                command.Parameters.AddWithValue("@dep", new Guid(department));
                command.Parameters.AddWithValue("@ana", new Guid(ana));
                command.Parameters.AddWithValue("@rui", new Guid(rui));
                command.ExecuteNonQuery();
            }
            return new[] { ana, rui };
        }

        private static string Day(string employee, string date, string entry, string exit, string worked, string extra, int late, string lateTime, int fault)
        {
            return string.Format("INSERT INTO WorkResume (idWorkResume, idEmployee, date, m1, m2, expectedWorkHours, efectiveWorkHours, extraHours, late, lateTime, fault) " +
                "VALUES (NEWID(), {0}, '{1}', {2}, {3}, '1900-01-01 08:00', '1900-01-01 {4}', '1900-01-01 {5}', {6}, '1900-01-01 {7}', {8}); ",
                employee, date, entry == null ? "NULL" : "'" + date + " " + entry + "'", exit == null ? "NULL" : "'" + date + " " + exit + "'", worked, extra, late, lateTime, fault);
        }

        /// <summary>A new user of the given role, logged in through FormLogin's login: the home page.</summary>
        private Browser LogIn(string idRole, out string home)
        {
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string idUser = db.addUsers("Tester " + login, "", login, "pw-" + login, true, "", Guid.NewGuid().ToString(), "", true, true,
                true, false, true, true, true, true, true, false, false);
            db.addUserRoles(idUser, idRole);
            Browser browser = new Browser(_site.Url);
            string page = browser.Get("Common/FormLoginBehindGate.aspx");
            home = browser.Post("Common/FormLoginBehindGate.aspx", page, "txtBoxLogin1", login, "txtBoxPassword1", "pw-" + login);
            return browser;
        }
    }
}
