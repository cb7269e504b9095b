using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>Grids whose rows a user opens by their Edit command and saves through the grid's row update.</summary>
    public partial class PortalHandlersTests
    {
        /// <summary>A task on two sectors: the second sector's row opened by its Edit command and set done; it reads done in the database and on the page, the first not.</summary>
        [Fact]
        public void ASectorOfATaskIsSetDoneByItsEditCommand()
        {
            Guid task = Guid.NewGuid(), profile = Guid.NewGuid();
            Execute("INSERT INTO TaskManagementProfile (idTaskManagementProfile, name) VALUES (@id, 'Perfil 57')", profile);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active, idTaskManagementProfile, idCostCenter) VALUES (@id, 957, 'Tarefa 57', 1, '" + profile + "', '623e6c22-5f51-469d-851e-818b95d5bf32')", task);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            foreach (int number in new[] { 571, 572 })
            {
                db.AddTaskManagementSectors(task.ToString(), db.AddOrUpdateSectors("-1", number, "Setor " + number, true, false, ""), 1, false, true);
            }
            Browser browser = LogInWithModules("ModuleTaskManagement");
            const string Url = "TaskManagement/TaskManagementSectors.aspx", Grid = P + "ASPxGridView1";
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", task.ToString(), P + "ddNodes$TreeDeps$S", task.ToString(), P + "ASPxButtonConsult", "x");

            page = PortalWorkflowTests.ClickEdit(browser, Url, page, Grid, "<td>Setor 572</td>");
            page = PortalPanelsTests.PostEvent(browser, Url, page, Grid, "UPDATE", Grid + "$E3", "True");

            Assert.Equal("Setor 571 False, Setor 572 True", string.Join(", ", db.GetTaskManagementSectorsDetails("'" + task + "'").Select().Select(r => r["sectorName"] + " " + r["done"])));
            Assert.Contains("<td>Setor 571</td><td>False</td>", page);
            Assert.Contains("<td>Setor 572</td><td>True</td>", page);
        }

        /// <summary>Two employees' terminal privileges, their department consulted: Ana's row opened by its Edit command and given 2, which the list then shows, Rui's staying 0; both ticked and synced to a terminal, which gets a command for each with its privilege and whether it has a password and a visible light face.</summary>
        [Fact]
        public void AnEmployeesDevicePrivilegeIsSetByItsEditCommand()
        {
            Guid dep = Guid.NewGuid(), device = Guid.NewGuid();
            Execute("INSERT INTO Department (idDepartment, name) VALUES (@id, 'Dep privilegios')", dep);
            Execute("INSERT INTO Devices (idDevices, name, number, enable, createdAt) VALUES (@id, 'Terminal 57', 57, 1, GETDATE())", device);
            Guid ana = Guid.NewGuid();
            foreach (string employee in new[] { "'Ana Privilegio', '5701', '1234'", "'Rui Privilegio', '5702', ''" })
            {
                Execute("INSERT INTO Employees (idEmployees, name, number, password, idDepartment, enable, devicePrivilege) VALUES (@id, " + employee + ", '" + dep + "', 1, 0)", employee.Contains("Ana") ? ana : Guid.NewGuid());
            }
            // Ana has a visible light face (and no other face).
            Execute("INSERT INTO EmployeeFaceVisibleLight (idEmployeeFaceVisibleLight, idEmployees) VALUES (@id, '" + ana + "')", Guid.NewGuid());
            Browser browser = LogIn();
            const string Url = "Employees/EmployeesDeviceSync.aspx", Grid = P + "ASPxGridView1";
            string page = browser.Post(Url, browser.Get(Url), P + "ddNodes$TreeDeps$N", dep.ToString(), P + "ddNodes$TreeDeps$S", dep.ToString(), P + "ASPxButtonConsult", "x");

            Assert.Contains("<td>5701</td><td>Ana Privilegio</td><td>0</td>", page);
            page = PortalWorkflowTests.ClickEdit(browser, Url, page, Grid, "<td>Ana Privilegio</td>");
            page = PortalPanelsTests.PostEvent(browser, Url, page, Grid, "UPDATE", Grid + "$E3", "2");

            Assert.Contains("<td>5701</td><td>Ana Privilegio</td><td>2</td>", page);
            Assert.Contains("<td>5702</td><td>Rui Privilegio</td><td>0</td>", page);
            browser.Post(Url, page, P + "ASPxDropDownEdit1$listBox", Regex.Match(page, "value=\"(\\d+)\"[^>]*/>\\s*<label[^>]*>Terminal 57<").Groups[1].Value, Grid + "$S", "0", Grid + "$S", "1", P + "Button1", "x");

            const string Rest = "|False|False|False|True|{0}|15|{1}|False|False|False|False|False|False|False";
            Assert.Equal("5701|True" + string.Format(Rest, 2, "True"), Scalar("SELECT MIN(command) FROM CommandsDevices WHERE idDevices = @id", device));
            Assert.Equal("5702|False" + string.Format(Rest, 0, "False"), Scalar("SELECT MAX(command) FROM CommandsDevices WHERE idDevices = @id", device));
        }

        /// <summary>Rui's day on the overtime summary: its observation typed in by the row's Edit command and saved.</summary>
        [Fact]
        public void AnOvertimeSummaryRowsObservationIsSavedByItsEditCommand()
        {
            ObservationIsSaved("Employees/EmployeeOvertimeSummaryConsult.aspx", "WorkResume", "Turno extra");
        }

        /// <summary>Rui's extra hours period on the overtime details: its observation typed in by the row's Edit command and saved.</summary>
        [Fact]
        public void AnOvertimeDetailsRowsObservationIsSavedByItsEditCommand()
        {
            ObservationIsSaved("Employees/EmployeeOvertimeSummaryDetails.aspx", "WorkResumeExtraHours", "Carga urgente");
        }

        /// <summary>
        /// Ana (5711) and Rui (5712), each with 01:30 of extra hours on 2026-12-01 (18:00 to 19:30, the
        /// period's hours on 2000-01-01 as the recalculation stores them), listed by Consult with their
        /// hours; Rui's row opened by its Edit command, the observations (editor 9) typed in among
        /// the editors as shown, updated and saved: Rui's row of the table holds them, Ana's none, the
        /// page shows them and the change is audited.
        /// </summary>
        private void ObservationIsSaved(string url, string table, string text)
        {
            const string Grid = P + "ASPxGridViewSequentialScales";
            Guid[] employees = { Guid.NewGuid(), Guid.NewGuid() }, days = { Guid.NewGuid(), Guid.NewGuid() };
            for (int i = 0; i < 2; i++)
            {
                Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, '" + (i == 0 ? "Ana Extra', '5711'" : "Rui Extra', '5712'") + ", 1)", employees[i]);
                Execute("INSERT INTO WorkResume (idWorkResume, idEmployee, date, extraHours, extraHoursAproved) VALUES (@id, '" + employees[i] + "', '2026-12-01', '1900-01-01 01:30', 0)", days[i]);
                Execute("INSERT INTO WorkResumeExtraHours (idWorkResumeExtraHours, idWorkResume, extraStart, extraEnd, extraHours, extraHoursApproved) VALUES (@id, '" + days[i] + "', '2026-12-01 18:00', '2026-12-01 19:30', '2000-01-01 01:30', 0)", Guid.NewGuid());
            }
            Browser browser = LogIn();
            string page = browser.Post(url, browser.Get(url), P + "ddNodes$TreeDeps$N", employees[0].ToString(), P + "ddNodes$TreeDeps$N", employees[1].ToString(), P + "ddNodes$TreeDeps$S", employees[0].ToString(),
                P + "ddNodes$TreeDeps$S", employees[1].ToString(), P + "ASPxDateEdit1", "2026-12-01", P + "ASPxDateEdit2", "2026-12-01", P + "ASPxButtonConsult", "x");
            Assert.Equal(2, Regex.Matches(page, "<td>01:30</td>").Count);

            page = PortalWorkflowTests.ClickEdit(browser, url, page, Grid, "Rui Extra");
            page = PortalPanelsTests.PostEvent(browser, url, page, Grid, "UPDATE", PortalWorkflowTests.Editors(page, Grid, "E9", text));
            page = browser.Post(url, page, P + "ASPxButtonSave", "x");

            Assert.Equal(text, Scalar("SELECT validationObs FROM " + table + " WHERE idWorkResume = @id", days[1]));
            Assert.Equal("", Scalar("SELECT validationObs FROM " + table + " WHERE idWorkResume = @id", days[0]));
            Assert.Contains("<td>" + text + "</td>", page);
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM SystemAudit WHERE descriptionEN LIKE '%Rui Extra 2026-12-01 %" + text + "'", days[1]));
        }
    }
}
