/*
 * Checks three task-management report pages end to end. Each test seeds a task and a sector, plus
 * timed movements where the test needs them, using SQL and the data layer. It then logs in with
 * the task-management module, posts the report form and checks the returned HTML. Each movement
 * lies either on the consulted day, 2026-11-10, or three weeks earlier. Only the first kind may be
 * counted.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>The hours per task and sector report shows its grid's columns under their captions.</summary>
    public partial class PortalHandlersTests
    {
        /// <summary>Ana's 90 and Rui's 30 minutes on a task in its sector on the day consulted (Eva's hour three weeks before left out): the task's, the sector's and each employee's row under the grid's captions.</summary>
        [Fact]
        public void TheHoursPerTaskSectorReportShowsItsColumns()
        {
            Guid profile = Guid.NewGuid(), task = Guid.NewGuid();
            // The task below is tied to this profile by its id.
            Execute("INSERT INTO TaskManagementProfile (idTaskManagementProfile, name) VALUES (@id, 'Perfil 57')", profile);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active, idTaskManagementProfile, idCostCenter) VALUES (@id, 957, 'Pintar 57', 1, '" + profile + "', '623e6c22-5f51-469d-851e-818b95d5bf32')", task);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            // The "-1" id makes a new sector, and the call's return value is used below as the
            // sector's id.
            string sector = db.AddOrUpdateSectors("-1", 57, "Setor 57", true, false, "");
            db.AddTaskManagementSectors(task.ToString(), sector, 1, false, true);
            // day is the only date posted to the report, as both start and end.
            DateTime day = new DateTime(2026, 11, 10), zero = new DateTime(1900, 1, 1);
            // Each tuple holds the number, the name and the minutes worked: 90 for Ana and 30 for
            // Rui.
            foreach (var emp in new[] { Tuple.Create("571", "Ana Setor", 90), Tuple.Create("572", "Rui Setor", 30) })
            {
                Guid id = Guid.NewGuid();
                Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, '" + emp.Item2 + "', '" + emp.Item1 + "', 1)", id);
                // The same movement call is also given the employee's id in several other
                // positions, and it starts at 08:00 and ends after the tuple's minutes.
                db.InsertTaskManagementEmployeesOrMachinesMovements(task.ToString(), id.ToString(), "", sector, id.ToString(), id.ToString(),
                    day.AddHours(8), day.AddHours(8).AddMinutes(emp.Item3), "1", false, true, zero, zero, zero, "");
            }
            // Eva works 08:00 to 09:00 on day minus 21, which is 2026-10-20. That falls outside
            // the posted range, so it must not show.
            Guid eva = Guid.NewGuid();
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Eva Setor', '573', 1)", eva);
            db.InsertTaskManagementEmployeesOrMachinesMovements(task.ToString(), eva.ToString(), "", sector, eva.ToString(), eva.ToString(),
                day.AddDays(-21).AddHours(8), day.AddDays(-21).AddHours(9), "1", false, true, zero, zero, zero, "");
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "Reports/report_hours_per_task_sector.aspx";
            // The task id is posted as both the tree's N and S values, and both date fields carry
            // the same day.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", task.ToString(), P + "ddNodes$TreeDeps$S", task.ToString(),
                P + "ASPxDateEdit1", "2026-11-10", P + "ASPxDateEdit2", "2026-11-10", P + "ASPxButtonReport", "x");

            // The join puts each caption inside its own header link, in this order. The whole
            // header row must match as one regular expression.
            Assert.Matches("<tr>\\s*<th><a [^>]*>" + string.Join("</a></th><th><a [^>]*>", "Task", "Sector", "Number", "Employee", "Machine", "Total Minutos", "Value") + "</a></th>\\s*</tr>", page);
            // The task's row totals both employees: 90 + 30 = 120 minutes.
            Assert.Contains("<td>Pintar 57</td><td></td><td>0</td><td></td><td></td><td>120</td><td>0</td>", page);
            // The sector's row carries the same 120 minutes as the task's row.
            Assert.Contains("<td></td><td>Setor 57</td><td>0</td><td></td><td></td><td>120</td><td>0</td>", page);
            // An employee's row holds only their own minutes and leaves the value cell empty.
            Assert.Contains("<td></td><td></td><td>571</td><td>Ana Setor</td><td></td><td>90</td><td></td>", page);
            Assert.Contains("<td></td><td></td><td>572</td><td>Rui Setor</td><td></td><td>30</td><td></td>", page);
            // Eva's name must not appear anywhere, which shows the date range filters rows and not
            // only totals.
            Assert.DoesNotContain("Eva Setor", page);
        }

        /// <summary>The hours per sector report of a sector with a task, then its Excel button: the sheet is opened.</summary>
        [Fact]
        public void TheHoursPerSectorReportIsExportedAfterItRuns()
        {
            Guid task = Guid.NewGuid();
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active) VALUES (@id, 958, 'Pintar 58', 1)", task);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            db.AddTaskManagementSectors(task.ToString(), db.AddOrUpdateSectors("-1", 58, "Setor 58", true, false, ""), 1, false, true);
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "Reports/report_hours_per_sector.aspx";
            string page = browser.Get(Url);
            // The list box value is read from the checkbox whose label is "Setor 58". It is kept
            // so that both postbacks send the same choice.
            string[] selection = { P + "ASPxDropDownEdit1$listBox", Regex.Match(page, "value=\"(\\d+)\"[^>]*/>\\s*<label[^>]*>Setor 58<").Groups[1].Value };
            // The report is run first, and the Excel button is then posted on the page it
            // returned.
            page = browser.Post(Url, page, Concat(selection, P + "ASPxButtonReport", "x"));
            // An image button posts its name with ".x" and ".y" coordinates.
            string opened = browser.Post(Url, page, Concat(selection, P + "ImageButtonXLS.x", "1", P + "ImageButtonXLS.y", "1"));
            // If the window.open call to an .xlsx file under Downloads/Excel is missing, the
            // failure message shows any Alert call found in the page.
            Assert.True(Regex.IsMatch(opened, @"window\.open\('[^']*Downloads/Excel/[^']+\.xlsx'"), Regex.Match(opened, @"Alert\w+\([^)]*\)").Value);
        }

        /// <summary>The hours per sector report for one day: the sector's 45 minutes of that day, not the hour worked three weeks before.</summary>
        [Fact]
        public void TheHoursPerSectorReportCountsOnlyTheChosenDates()
        {
            Guid task = Guid.NewGuid();
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active) VALUES (@id, 959, 'Pintar 59', 1)", task);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string sector = db.AddOrUpdateSectors("-1", 59, "Setor 59", true, false, "");
            db.AddTaskManagementSectors(task.ToString(), sector, 1, false, true);
            DateTime day = new DateTime(2026, 11, 10), zero = new DateTime(1900, 1, 1);
            string employee = Guid.NewGuid().ToString();
            // Two movements: 45 minutes on the consulted day and 60 minutes three weeks earlier.
            foreach (var work in new[] { Tuple.Create(day, 45), Tuple.Create(day.AddDays(-21), 60) })
                db.InsertTaskManagementEmployeesOrMachinesMovements(task.ToString(), employee, "", sector, employee, employee,
                    work.Item1.AddHours(8), work.Item1.AddHours(8).AddMinutes(work.Item2), "1", false, true, zero, zero, zero, "");
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "Reports/report_hours_per_sector.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ASPxDropDownEdit1$listBox", Regex.Match(page, "value=\"(\\d+)\"[^>]*/>\\s*<label[^>]*>Setor 59<").Groups[1].Value,
                P + "ASPxDateEdit1", "2026-11-10", P + "ASPxDateEdit2", "2026-11-10", P + "ASPxButtonReport", "x");
            // Only 45 appears, so the 60 minutes outside the range are not added in.
            Assert.Contains("<td>Pintar 59</td><td>Setor 59</td><td></td><td>45</td>", page);
        }
    }
}
