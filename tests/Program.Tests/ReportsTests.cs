using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The reports the portal and the service print (003): fed with rows as their callers build
    /// them, the exported document holds them.
    /// </summary>
    public class ReportsTests
    {
        /// <summary>
        /// The daily summary (portal's day resume pages, service's fortnight export) lists each
        /// employee with that employee's days only: the detail rows follow their employee.
        /// </summary>
        [Fact]
        public void DayResumeReportExportsEachEmployeeWithOwnDays()
        {
            Logic logic = new Logic("", "", "", false, "", "PT", "6.0.0.0");
            logic.Parameters.UserAutentication = new AutUser("1", "tester", null, null, null, false, false, false, "", false, false, false, false, false, false, false, false);

            DataTable employees = new DataTable();
            employees.Columns.Add("idEmployees", typeof(string));
            employees.Columns.Add("number", typeof(int));
            employees.Columns.Add("name", typeof(string));
            employees.Columns.Add("department", typeof(string));
            employees.Rows.Add("a", 1001, "Ana Exemplo", "Producao");
            employees.Rows.Add("b", 1002, "Rui Modelo", "Armazem");

            DataTable days = new DataTable();
            foreach (string column in new[] { "idEmployee", "number", "name", "depName", "date", "weekDayName", "movEntry1", "movExit1", "expectedHours", "efectiveHours" })
            {
                days.Columns.Add(column, typeof(string));
            }
            days.Rows.Add("a", "1001", "Ana Exemplo", "Producao", "01-12-2026", "Ter", "08:01", "17:02", "08:00", "08:01");
            days.Rows.Add("b", "1002", "Rui Modelo", "Armazem", "01-12-2026", "Ter", "09:13", "18:14", "08:00", "08:01");

            EmplDayResumeMovsXtraReport report = new EmplDayResumeMovsXtraReport(logic);
            report.addData(employees, days, new DateTime(2026, 12, 1), new DateTime(2026, 12, 1), "", false);

            string pdf = Path.Combine(Path.GetTempPath(), "dayresume-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                report.ExportToPdf(pdf);
                List<string> texts = new List<string>();
                foreach (Match m in Regex.Matches(Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf)), @"\(((?:\\.|[^\\)])*)\) Tj"))
                {
                    texts.Add(m.Groups[1].Value);
                }

                int ana = texts.IndexOf("Ana Exemplo"), rui = texts.IndexOf("Rui Modelo");
                Assert.True(ana >= 0 && rui > ana);
                Assert.InRange(texts.IndexOf("08:01"), ana, rui);
                Assert.True(texts.IndexOf("09:13") > rui);
                Assert.Equal(1, texts.FindAll(t => t == "09:13").Count);
            }
            finally
            {
                File.Delete(pdf);
            }
        }
    }
}
