using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Xunit;

namespace Program.Tests
{
    /// <summary>The portal's captioned buttons, the vacation calendar's script, a grid's columns and its ticked rows.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>A daily plan with a break, added and saved through the captioned Add and Save; a plan without a name is refused.</summary>
        [Fact]
        public void ADailyPlanWithABreakIsSavedThroughItsCaptionedButtons()
        {
            Browser browser = LogIn();
            const string Url = "Schedules/AddSchedules.aspx";
            string page = browser.Get(Url);
            string refused = browser.Post(Url, page, P + "ASPxTextBoxName", "", P + "ButtonSave", "x");
            Assert.Contains("AlertError(\"<div>" + time.track.logic.Resources.Localization.Resx.PleaseEnterTheNameOfThePlanTime, refused);

            string name = "Manha " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] plan = { P + "ASPxTextBoxName", name, P + "ASPxTimeEditEntryHour", "07:00", P + "ASPxTimeEditExitHour", "15:00", P + "ASPxTimeEditWorkHours", "08:00",
                P + "ASPxTextBoxMinFunc", "1", P + "ASPxTextBoxMaxFunc", "5", P + "ASPxTextBoxNotDiscount", "00:00" };
            string lunch = Regex.Match(page, "<option value=\"(\\d+)\">\\s*Lunch").Groups[1].Value;
            page = browser.Post(Url, page, Concat(plan, P + "ASPxTimeEditBreakStart", "11:00", P + "ASPxTimeEditBreakEnd", "12:00", P + "ASPxComboBoxBreakType", lunch,
                P + "ASPxTimeEditBreakDuration", "01:00", P + "ASPxTimeEditBreakTolerance", "00:00", P + "ASPxButtonAddBreak", "x"));
            // The break's row: its start and end under their headings.
            Assert.Matches(">Start Time</a></th><th><a [^>]*>End time</a></th>.*<td>11:00</td><td>12:00</td><td>01:00</td>", page.Replace("\n", ""));
            page = browser.Post(Url, page, Concat(plan, P + "ButtonSave", "x"));

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            Assert.Equal("07:00 15:00 11:00 12:00", Scalar("SELECT s.entryHour, s.exitHour, b.exitHour, b.entryHour FROM Schedules s INNER JOIN SchedulesBreaks sb ON sb.idSchedules = s.idSchedules " +
                "INNER JOIN Breaks b ON b.idBreaks = sb.idBreaks WHERE s.name = @p0", name, r => string.Join(" ", Enumerable.Range(0, 4).Select(i => r.GetDateTime(i).ToString("HH:mm")))));
        }

        /// <summary>
        /// Two days of an employee marked by clicks (Mark holidays, then the days' cells, through the
        /// page's own script) are saved as vacations waiting for approval; Approve vacation and a click
        /// on the first, saved, approves that day only.
        /// </summary>
        [Fact]
        public void VacationDaysMarkedOnTheCalendarAreSavedThenOneIsApproved()
        {
            string idEmployee = AddEmployee("Rita Calendario");
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
            string url = "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + month.Year;
            string field = P + "ASPxTextBoxMonth" + month.Month + "Vacations";
            Browser browser = LogIn();
            string page = browser.Get(url);
            Assert.Matches(">Month</a></th><th><a [^>]*>1</a></th>", page);
            // The first two working days of next month (state 1: not a weekend or holiday).
            string[] states = Regex.Match(page, "name=\"" + Regex.Escape(field) + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value.Split(',');
            int[] days = Enumerable.Range(1, states.Length - 1).Where(d => states[d - 1] == "1").Take(2).ToArray();

            string marked = ClickDays(page, "ASPxButtonMarkVacations", month.Month, days);
            Assert.Equal("3,3", string.Join(",", days.Select(d => marked.Split(',')[d - 1])));
            page = browser.Post(url, page, field, marked, P + "ASPxCheckBoxShowPopups", "on", P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            page = browser.Post(url, page, field, ClickDays(page, "ASPxButtonApproveVacations", month.Month, days[0]), P + "ASPxCheckBoxShowPopups", "on", P + "ButtonSave", "x");

            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            const string Vacations = "FROM Vacations v INNER JOIN EmployeeVacations ev ON ev.idVacations = v.idVacations WHERE ev.idEmployees = @p0 AND v.deletedAt IS NULL";
            Assert.Equal(2, Scalar("SELECT COUNT(*) " + Vacations, new Guid(idEmployee), r => r.GetInt32(0)));
            Assert.Equal(month.AddDays(days[0] - 1), Scalar("SELECT v.startDate " + Vacations + " AND v.approved = 1", new Guid(idEmployee), r => r.GetDateTime(0)));
        }

        /// <summary>
        /// Runs the page's script in node with the page's fields: its load handler, a click on the
        /// button, then a click on each day's cell as the grid renders its onclick; gives the month's
        /// state list as the script leaves it.
        /// </summary>
        private static string ClickDays(string page, string button, int month, params int[] days)
        {
            Func<string, string> js = text => "'" + WebUtility.HtmlDecode(text).Trim().Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            var fields = new List<string>();
            foreach (Match input in Regex.Matches(page, "<input[^>]*>"))
            {
                fields.Add(js(Regex.Match(input.Value, "name=\"([^\"]+)\"").Groups[1].Value) + ": { value: " + js(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value) + " }");
            }
            foreach (Match select in Regex.Matches(page, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                fields.Add(js(select.Groups[1].Value) + ": { selectedIndex: 0, options: [" +
                    string.Join(", ", Regex.Matches(select.Groups[2].Value, ">([^<]*)</option>").Cast<Match>().Select(o => "{ text: " + js(o.Groups[1].Value) + " }")) + "] }");
            }
            string script = "var fields = {" + string.Join(",\n", fields) + "};\nvar loaded = [];\n" +
                "var window = { event: {}, addEventListener: function (name, handler) { loaded.push(handler); } };\n" +
                "var document = { getElementsByName: function (name) { return fields[name] ? [fields[name]] : []; } };\n" +
                Regex.Matches(page, "<script type=\"text/javascript\">(.*?)</script>", RegexOptions.Singleline).Cast<Match>().Single(m => m.Value.Contains("function setBKColorByName")).Groups[1].Value +
                "\nloaded.forEach(function (handler) { handler(); });\nfields['" + P + button + "'].onclick();\n";
            foreach (int day in days)
            {
                Match cell = Regex.Match(page, "<td onclick=\"(setBKColorByName\\(" + (month - 1) + "," + day + ",\\d+\\);)\"[^>]*>([^<]*)</td>");
                script += "window.event.target = { textContent: " + js(cell.Groups[2].Value) + ", style: {}, closest: function () { return this; } };\n" + cell.Groups[1].Value + "\n";
            }
            string file = Path.GetTempFileName();
            File.WriteAllText(file, script + "console.log(fields['" + P + "ASPxTextBoxMonth" + month + "Vacations'].value);\n");
            using (Process node = Process.Start(new ProcessStartInfo("node", file) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string output = node.StandardOutput.ReadToEnd().Trim();
                string errors = node.StandardError.ReadToEnd();
                node.WaitForExit();
                File.Delete(file);
                Assert.True(node.ExitCode == 0, errors);
                return output;
            }
        }
    }

    public partial class PortalHandlersTests
    {
        /// <summary>The task movements page lists a consulted employee's punches of a day with their tasks, in the columns its page fills; not to a user without right over him.</summary>
        [Fact]
        public void TheTaskMovementsGridListsADaysPunchesWithTheirTasks()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep tarefas')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Rui Tarefa', '471', '" + dep + "', 1)", emp);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name) VALUES (@id, 947, 'Embalar')", Guid.NewGuid());
            foreach (string time in new[] { "08:00", "10:00" })
            {
                Execute("INSERT INTO Moviments (idMoviments, idEmployee, date, workCode, movimentType, device, approved, approvedBySuperior, ignored) VALUES (@id, '" + emp + "', '2026-11-10 " + time + "', 947, " +
                    "'47dbbf47-5a16-4c7b-85eb-f85f88e83cce', '1b427d1e-48e0-43b4-b960-30020af78eaa', 1, 1, 0)", Guid.NewGuid());
            }
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "TaskManagement/TaskManagementMovements.aspx";
            string page = browser.Get(Url);
            string[] period = { P + "ASPxComboBoxMonth", "10", P + "ASPxComboBoxYear", Regex.Match(page, "<option (?:selected=\"selected\" )?value=\"(\\d+)\"(?: selected=\"selected\")?>\\s*2026\\s*<").Groups[1].Value };
            page = Regex.Replace(page, "<input type=\"hidden\" name=\"__EVENT(TARGET|ARGUMENT)\"[^>]*>", "");
            page = browser.Post(Url, page, period.Concat(new[] { "__EVENTTARGET", P + "ddNodes$TreeDeps", "__EVENTARGUMENT", "FOCUS|" + emp }).ToArray());
            page = browser.Post(Url, page, period.Concat(new[] { P + "ASPxButtonConsult", "x" }).ToArray());

            Assert.Contains(">R1</a></th>", page);
            Assert.Contains("<td>10</td><td>08:00 - Embalar</td><td>10:00 - Embalar</td><td></td>", page);

            // A user whose role has the page's function only, not over this employee, opens it with him in the query: none of his punches show.
            browser = LogInEmployee(Guid.NewGuid(), "6ed1555a-481d-41e7-aee1-a5eea3c4b141");
            browser.Get("Common/ModulesBehindGate.aspx?module=ModuleTaskManagement");
            Assert.DoesNotContain("08:00 - Embalar", browser.Get(Url + "?idEmployee=" + emp + "&date=2026-11-10"));
        }

        /// <summary>
        /// Three employees of an Excel file uploaded to the import page: the two rows ticked update
        /// their employees' names, the third stays; a male gender in the file is stored, an empty
        /// marital status keeps the stored one. An older file without the card column updates the third
        /// with no card.
        /// </summary>
        [Fact]
        public void TheTwoTickedRowsOfAnExcelFileAreImported()
        {
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            foreach (int number in new[] { 4711, 4712, 4713 })
            {
                LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", number), ("name", "Antigo " + number), ("idDepartment", "623e6c22-5f51-469d-851e-818b95d5bf33"), ("enable", true), ("insert", true),
                    ("gender", 1), ("maritalStat", 1));
            }
            byte[] file;
            using (XLWorkbook workbook = new XLWorkbook())
            using (MemoryStream stream = new MemoryStream())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Employees");
                sheet.Cell(1, 1).Value = "Number";
                sheet.Cell(1, 2).Value = "Name";
                sheet.Cell(1, 30).Value = "Card";
                sheet.Cell(2, 5).Value = 0;
                for (int row = 2; row <= 4; row++)
                {
                    sheet.Cell(row, 1).Value = "471" + (row - 1);
                    sheet.Cell(row, 2).Value = "Novo 471" + (row - 1);
                }
                workbook.SaveAs(stream);
                file = stream.ToArray();
            }
            Browser browser = LogInWithModules("ModuleExportation");

            const string Url = "ImportExport/IntegrationExcel.aspx";
            string page = browser.PostFile(Url, browser.Get(Url), P + "FileUploadDocument", "employees.xlsx", file, P + "ButtonUploadDocument", "Load");
            string grid = P + "ASPxGridView1$S";
            Assert.Contains("name=\"" + grid + "\" value=\"3\"", page);
            page = browser.Post(Url, page, grid, "1", grid, "2", P + "ASPxCheckBoxUpdateEmployees", "on", P + "ButtonImport", "x");

            Assert.Equal("Novo 4711|Novo 4712|Antigo 4713", string.Join("|", new[] { "4711", "4712", "4713" }.Select(n => Scalar("SELECT name FROM Employees WHERE number = '" + n + "'", Guid.Empty))));
            Assert.Equal("0|1", string.Join("|", new[] { "gender", "maritalStatus" }.Select(c => Scalar("SELECT " + c + " FROM Employees WHERE number = '4711'", Guid.Empty))));

            // An older file without the card column: the id the page appends to each row is not stored as a card.
            using (XLWorkbook workbook = new XLWorkbook())
            using (MemoryStream stream = new MemoryStream())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Employees");
                sheet.Cell(1, 29).Value = "Nº";
                sheet.Cell(2, 1).Value = "4713";
                sheet.Cell(2, 2).Value = "Novo 4713";
                workbook.SaveAs(stream);
                file = stream.ToArray();
            }
            page = browser.PostFile(Url, browser.Get(Url), P + "FileUploadDocument", "old.xlsx", file, P + "ButtonUploadDocument", "Load");
            browser.Post(Url, page, grid, "1", P + "ASPxCheckBoxUpdateEmployees", "on", P + "ButtonImport", "x");
            Assert.Equal("Novo 4713|0", string.Join("|", Scalar("SELECT name FROM Employees WHERE number = '4713'", Guid.Empty),
                Scalar("SELECT COUNT(*) FROM EmployeeRfidCards ec INNER JOIN Employees e ON e.idEmployees = ec.idEmployees WHERE e.number = '4713'", Guid.Empty)));
        }
    }
}
