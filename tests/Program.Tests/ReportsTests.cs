/*
 * Each test fills a report, exports it to a uniquely named temporary PDF and reads the PDF back as
 * text through PdfText, which runs pdftotext. It then checks strings in that text and deletes the
 * file in a finally block. The vacations test draws its rows from a SQL Server database through
 * the shared fixture and Reporting.logicReportVacationsOverall. The day resume and audit tests
 * build their DataTables by hand for a Logic made with empty connection arguments.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// 003's reports fed by their Reporting.logicReport* builders from rows in the database stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public class ReportsTests
    {
        /// <summary>
        /// xUnit injects this instance into every test class of the "SqlServer" collection.
        /// </summary>
        private readonly SqlServerFixture _sql;

        public ReportsTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void VacationsOverallPdfHoldsTheEmployeesAndTheirVacationDays()
        {
            Logic logic = Create(_sql, "rep");
            DataLayer.DataLayer db = logic.DbMethods;
            string sales = db.addDepartment("", "Sales", "", "S", "");
            // The returned value is cast to string and serves as the employee's id in the filter
            // and the list below.
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 41), ("name", "Ana Lima"), ("idDepartment", sales), ("enable", true), ("insert", true));
            string rui = (string)Call(db, "AddOrUpdateEmployee", ("number", 42), ("name", "Rui Costa"), ("idDepartment", sales), ("enable", true), ("insert", true));
            // Only Ana gets vacations, 3 to 5 March 2026; Rui has none but is still passed, so the
            // report must list him without marks.
            db.addEmployeeVacations(ana, new DateTime(2026, 3, 3), new DateTime(2026, 3, 5), 3, "", true, "", out _, true);

            DataTable result = null, totals = null, months = null;
            // The three tables come back through the ref arguments; months and totals feed the
            // report below with result.
            Reporting.logicReportVacationsOverall.ConsultData(logic, new ArrayList { ana, rui }, null, 2026, 0, 3, ref result, ref totals, ref months);
            // Each day of the month is a dayN column: days 3 to 5 hold 'F' and day 6 is empty.
            // Single also proves Ana has exactly one row.
            Assert.Single(result.Select("idEmployees = '" + ana + "' AND day3 = 'F' AND day4 = 'F' AND day5 = 'F' AND day6 = ''"));

            // The layout the portal's ReportVacationsOverall opens with departments shown, for the
            // logged-in user (printed on it) with the default logo.
            logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            logic.Parameters.ParametersDto.CompanyLogo = "logologic.png";
            var report = new time.track.XtraReportVacationsOverallWithDepartment(logic);
            report.addData(months, result, totals, false);
            // A fresh Guid in the name keeps parallel or repeated runs from sharing a file.
            string pdf = Path.Combine(Path.GetTempPath(), "vacations-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                report.ExportToPdf(pdf);

                string text = PdfText(pdf);
                Assert.Contains("Ana Lima", text);
                Assert.Contains("Rui Costa", text);
                Assert.Contains("March", text);
                Assert.Contains("boss", text);
                // Its captions read as words, its page numbers with their values.
                Assert.Contains("Vacation by group", text);
                Assert.Contains("Page 1 of 1", text);
                // Ana's three vacation days, marked on the days and counted in the approved totals.
                Assert.Contains("F\n\nF\n\nF", text);
                Assert.Contains("0\n\n0\n\n1\n\n1\n\n1\n\n0", text);
            }
            finally
            {
                // Deleting in finally removes the PDF even when an assertion above throws.
                File.Delete(pdf);
            }
        }

        /// <summary>
        /// The daily summary (the portal's day resume pages, the service's fortnight export) lists
        /// each employee with that employee's days only: the detail rows follow their employee.
        /// </summary>
        [Fact]
        public void DayResumeReportPrintsEachEmployeeWithOwnDays()
        {
            // The empty connection arguments leave the report only the tables built below as data.
            Logic logic = new Logic("", "", "", false, "", "PT", "6.0.0.0");
            logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);

            DataTable employees = new DataTable();
            employees.Columns.Add("idEmployees", typeof(string));
            employees.Columns.Add("number", typeof(int));
            employees.Columns.Add("name", typeof(string));
            employees.Columns.Add("depName", typeof(string));
            // The ids "a" and "b" match the idEmployee column of the day rows, which ties each
            // detail row to its employee.
            employees.Rows.Add("a", 1001, "Ana Lima", "Sales");
            employees.Rows.Add("b", 1002, "Rui Costa", "Stock");

            DataTable days = new DataTable();
            foreach (string column in new[] { "idEmployee", "number", "name", "depName", "date", "weekDayName", "movEntry1", "movExit1", "expectedHours", "efectiveHours" })
            {
                days.Columns.Add(column, typeof(string));
            }
            // The exit times 17:02 and 18:14 are distinct, so their positions in the text show
            // under which employee each row printed.
            days.Rows.Add("a", "1001", "Ana Lima", "Sales", "01-12-2026", "Tue", "08:01", "17:02", "08:00", "08:01");
            days.Rows.Add("b", "1002", "Rui Costa", "Stock", "01-12-2026", "Tue", "09:13", "18:14", "08:00", "08:01");

            var report = new time.track.EmplDayResumeMovsXtraReport(logic);
            report.addData(employees, days, new DateTime(2026, 12, 1), new DateTime(2026, 12, 1), "", false);
            string pdf = Path.Combine(Path.GetTempPath(), "dayresume-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                report.ExportToPdf(pdf);

                string text = PdfText(pdf);
                // Ana's name must come first and Rui's after it. Ana's 17:02 must fall between the
                // two names, with InRange inclusive. Rui's 18:14 must follow his name and appear
                // only once, which shows it wasn't also printed under Ana.
                int ana = text.IndexOf("Ana Lima"), rui = text.IndexOf("Rui Costa");
                Assert.True(ana >= 0 && rui > ana);
                Assert.InRange(text.IndexOf("17:02"), ana, rui);
                Assert.True(text.IndexOf("18:14") > rui);
                Assert.Equal(text.IndexOf("18:14"), text.LastIndexOf("18:14"));
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        /// <summary>
        /// The portal's system audit report keeps the logo of its .resx (the default logo, no brand):
        /// it is created from its embedded resources and prints the audit rows.
        /// </summary>
        [Fact]
        public void SystemAuditReportWithItsResxLogoPrintsTheAuditRows()
        {
            Logic logic = new Logic("", "", "", false, "", "PT", "6.0.0.0");
            logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            logic.Parameters.ParametersDto.CompanyLogo = "logologic.png";

            DataTable audit = new DataTable();
            audit.Columns.Add("description", typeof(string));
            audit.Columns.Add("date", typeof(DateTime));
            audit.Columns.Add("name", typeof(string));
            audit.Columns.Add("app", typeof(string));
            // The date is a DateTime; the assertion below expects it printed as dd-MM-yyyy
            // HH:mm:ss.
            audit.Rows.Add("Consultou o relatório de férias", new DateTime(2026, 12, 2, 9, 30, 5), "Ana Lima", "Portal");

            var report = new time.track.SystemAuditXtraReport(logic);
            // The period text is expected verbatim in the output.
            report.addReportData(audit, "01-12-2026 a 02-12-2026", false);
            string pdf = Path.Combine(Path.GetTempPath(), "audit-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                report.ExportToPdf(pdf);

                string text = PdfText(pdf);
                Assert.Contains("Consultou o relatório de férias", text);
                Assert.Contains("02-12-2026 09:30:05", text);
                Assert.Contains("01-12-2026 a 02-12-2026", text);
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        /// <summary>The text of a PDF, by pdftotext (poppler-utils).</summary>
        private static string PdfText(string pdf)
        {
            // The "-" argument makes pdftotext write to standard output; the path is quoted so
            // spaces in the temp folder don't split it.
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                // Output is read to the end before WaitForExit, so a full pipe buffer can't leave
                // both processes waiting on each other.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A failed extraction fails the test here rather than surfacing later as a missing
                // string.
                Assert.Equal(0, p.ExitCode);
                return text;
            }
        }
    }
}
