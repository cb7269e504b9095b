/*
 * Tests, through the web host, two flows: a warning added for an employee ticked in a department
 * tree, and task-management reports that total a task's movements per sector. Each test seeds its
 * rows by SQL under fresh GUIDs, logs in, then posts the page's form fields back with the page it
 * got and searches the reply. The movement tests insert their movements through
 * DataLayer.DataLayer, so the stored normal hours come from its
 * InsertTaskManagementEmployeesOrMachinesMovements. The report checks read only the part of the
 * reply from the document viewer's marker onwards.
 */
using System;
using Xunit;

namespace Program.Tests
{
    /// <summary>A warning added by a user who is no employee; the per-task/sector report of a task ticked in its tree.</summary>
    public partial class PortalHandlersTests
    {
        /// <summary>The administrator, who is no employee, adds a warning for an employee ticked in the tree; the warnings' list shows it.</summary>
        [Fact]
        public void AnAdministratorWhoIsNoEmployeeAddsAWarning()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep aviso 53')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Ana Aviso', '531', '" + dep + "', 1)", emp);
            Browser browser = LogIn("");

            const string Url = "Warnings/AddWarning.aspx";
            // The tree's N and S fields both carry the employee id, which ticks that node as in
            // the other tree tests; the title, the memo text and ButtonSave go in the same post.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", emp.ToString(), P + "ddNodes$TreeDeps$S", emp.ToString(),
                P + "ASPxTextBoxTitle", "Aviso 53", P + "ASPxMemo1", "Reuniao geral", P + "ButtonSave", "x");

            // The reply is the assertion's message, so a failure shows the whole page.
            Assert.True(page.Contains("AlertSuccess("), page);
            // The saved warning must appear, by its title, in the warnings' edit list.
            Assert.Contains("Aviso 53", browser.Get("Warnings/EditWarning.aspx"));
        }

        /// <summary>The hours per task and sector of a task ticked in the drop-down's tree: the report of its movement, whose normal hours are stored.</summary>
        [Fact]
        public void TheHoursPerTaskPerSectorReportGivesATaskTickedInItsTree()
        {
            Guid dep = Guid.NewGuid(), emp = Guid.NewGuid(), profile = Guid.NewGuid(), task = Guid.NewGuid(), sector = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep tarefa 53')", dep);
            Execute("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) VALUES (@id, 'Rui Setor', '532', '" + dep + "', 1)", emp);
            Execute("INSERT INTO TaskManagementProfile (idTaskManagementProfile, name) VALUES (@id, 'Perfil 53')", profile);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active, idTaskManagementProfile, idCostCenter) VALUES (@id, 953, 'Pintar 53', 1, '" + profile + "', '623e6c22-5f51-469d-851e-818b95d5bf32')", task);
            Execute("INSERT INTO Sectors (idSectors, name) VALUES (@id, 'Setor 53')", sector);
            DateTime day = new DateTime(2026, 11, 10), zero = new DateTime(1900, 1, 1);
            // One movement from 08:00 to 12:30 on the day, 4.5 hours, in the seeded sector.
            new DataLayer.DataLayer("", "", _site.ConnectionString, false).InsertTaskManagementEmployeesOrMachinesMovements(task.ToString(), emp.ToString(), "", sector.ToString(), emp.ToString(), emp.ToString(),
                day.AddHours(8), day.AddHours(12.5), "1", false, true, zero, zero, zero, "");
            // The report page is reached with the ModuleTaskManagement module granted.
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "Reports/TaskManagement_ReportHoursPerTaskPerSectors.aspx";
            // The task is ticked in the tree, and the report runs for that single day.
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", task.ToString(), P + "ddNodes$TreeDeps$S", task.ToString(),
                P + "ASPxDateEditStartDate", "2026-11-10", P + "ASPxDateEditEndDate", "2026-11-10", P + "ASPxButtonReport", "x");

            // Math.Max keeps the Substring valid when the marker is not found (IndexOf gives -1),
            // and then the whole page is searched.
            Assert.Contains("Setor 53", page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\""))));
            // normalHours is read back as a DateTime and formatted HH:mm: 12.5 − 8 = 4.5 hours
            // gives "04:30".
            Assert.Equal("04:30", ((DateTime)Scalar("SELECT normalHours FROM TaskManagementEmployeesOrMachinesMovements WHERE idTaskManagement = @id", task)).ToString("HH:mm"));
            // Two more movements of 10 hours on the same day, task and sector: the total passes 24 hours.
            for (int i = 0; i < 2; i++)
                new DataLayer.DataLayer("", "", _site.ConnectionString, false).InsertTaskManagementEmployeesOrMachinesMovements(task.ToString(), emp.ToString(), "", sector.ToString(), emp.ToString(), emp.ToString(),
                    day.AddHours(13), day.AddHours(23), "1", false, true, zero, zero, zero, "");
            // The report is posted again from the last reply, so the new movements are read.
            page = browser.Post(Url, page, P + "ddNodes$TreeDeps$N", task.ToString(), P + "ddNodes$TreeDeps$S", task.ToString(),
                P + "ASPxDateEditStartDate", "2026-11-10", P + "ASPxDateEditEndDate", "2026-11-10", P + "ASPxButtonReport", "x");
            // 4.5 + 10 + 10 = 24.5 hours, which the report must print as "24:30" rather than wrap
            // past midnight as an HH:mm time of day would.
            Assert.Contains("24:30", page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\""))));
        }

        /// <summary>The day sheet of a task with 4:30 and twice 10 hours on one day in one sector: the sector's total is 24:30.</summary>
        [Fact]
        public void TheDaySheetTotalsADaysHoursPastTwentyFour()
        {
            Guid emp = Guid.NewGuid(), profile = Guid.NewGuid(), task = Guid.NewGuid(), sector = Guid.NewGuid();
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Rui Folha', '533', 1)", emp);
            Execute("INSERT INTO TaskManagementProfile (idTaskManagementProfile, name) VALUES (@id, 'Perfil 534')", profile);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active, idTaskManagementProfile, idCostCenter) VALUES (@id, 934, 'Pintar 534', 1, '" + profile + "', '623e6c22-5f51-469d-851e-818b95d5bf32')", task);
            Execute("INSERT INTO Sectors (idSectors, name) VALUES (@id, 'Setor 534')", sector);
            DateTime day = new DateTime(2026, 11, 10), zero = new DateTime(1900, 1, 1);
            // Each pair is a start and end hour added to the day: 8 to 12.5 and twice 13 to 23,
            // the same three movements as the previous test, totalling 24.5 hours in one sector.
            foreach (double[] hours in new[] { new[] { 8, 12.5 }, new[] { 13.0, 23 }, new[] { 13.0, 23 } })
                new DataLayer.DataLayer("", "", _site.ConnectionString, false).InsertTaskManagementEmployeesOrMachinesMovements(task.ToString(), emp.ToString(), "", sector.ToString(), emp.ToString(), emp.ToString(),
                    day.AddHours(hours[0]), day.AddHours(hours[1]), "1", false, true, zero, zero, zero, "");
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "Reports/ReportTaskManagementDaySheet.aspx";
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", task.ToString(), P + "ddNodes$TreeDeps$S", task.ToString(),
                P + "ASPxDateEditStartDate", "2026-11-10", P + "ASPxDateEditEndDate", "2026-11-10", P + "ASPxButtonReport", "x");

            // The day sheet's sector total must likewise pass 24 hours.
            Assert.Contains("24:30", page.Substring(Math.Max(0, page.IndexOf("ASPxWebDocumentViewer1\""))));
        }
    }
}
