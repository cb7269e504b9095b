using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>A sector's movements page lists the sector's task and its employees' movements.</summary>
    public partial class PortalHandlersTests
    {
        /// <summary>Ana's and Rui's open movements in a sector with its task: the sector chosen lists both movements, with their employee, task and start, and the task.</summary>
        [Fact]
        public void ASectorsMovementsAreListed()
        {
            Guid ana = Guid.NewGuid(), rui = Guid.NewGuid(), task = Guid.NewGuid();
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ana Movimento', '541', 1)", ana);
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Rui Movimento', '542', 1)", rui);
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            string sector = db.AddOrUpdateSectors("-1", 54, "Corte 54", true, false, "");
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active) VALUES (@id, 954, 'Tarefa 54', 1)", task);
            db.AddTaskManagementSectors(task.ToString(), sector, 1, false, true);
            foreach (Guid emp in new[] { ana, rui })
            {
                Execute("INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idEmployees, idSectors, idTaskManagement, startDate, done, createdAt) " +
                    "VALUES (@id, '" + emp + "', '" + sector + "', '" + task + "', '2026-11-10 08:00', 0, '2026-11-10 08:00')", Guid.NewGuid());
            }
            Browser browser = LogInWithModules("ModuleTaskManagement");

            const string Url = "TaskManagement/SectorsMovements.aspx";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ASPxComboBoxSector", Regex.Match(page, "<option value=\"(\\d+)\">\\s*Corte 54").Groups[1].Value);

            // The grid's rows by their buttons: the two open movements (Exit) first, then the task (Entry, End).
            Assert.Matches("T0_7\\$ImageButtonExit.*T1_7\\$ImageButtonExit.*T2_7\\$ImageButtonEntry.*T2_7\\$ImageButtonEnd", page.Replace("\n", ""));
            Assert.DoesNotContain("T3_7", page);
            // Each movement's task, employee and start under the grid's headings.
            Assert.Contains(">Task</a></th><th><a href=\"javascript:__doPostBack(&#39;ctl00$ContentPlaceHolder1$ASPxGridView1&#39;,&#39;SORT|2&#39;)\">Employee</a></th>", page);
            foreach (string name in new[] { "Ana", "Rui" })
                Assert.Matches(">Tarefa 54</td><td[^>]*>" + name + " Movimento</td><td[^>]*></td><td[^>]*>2026-11-10 08:00:00</td>", page);
        }

        /// <summary>Ana's movement on Tarefa 563, listed with its sector, task, employee and times among the sector's movements and opened in its edit panel: Delete entry clears its start and hides its block, Save keeps it cleared, then Delete exit clears its end.</summary>
        [Fact]
        public void TheMovementsPanelsDeleteButtonsClearTheEntryAndTheExit()
        {
            Guid movement = Guid.NewGuid(), ana = Guid.NewGuid(), task = Guid.NewGuid();
            string sector = new DataLayer.DataLayer("", "", _site.ConnectionString, false).AddOrUpdateSectors("-1", 563, "Corte 563", true, false, "");
            Execute("INSERT INTO Employees (idEmployees, name, number, enable) VALUES (@id, 'Ana Corte', '563', 1)", ana);
            Execute("INSERT INTO TaskManagement (idTaskManagement, code, name, active) VALUES (@id, 563, 'Tarefa 563', 1)", task);
            Execute("INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idEmployees, idTaskManagement, idSectors, startDate, endDate, done, approved) " +
                "VALUES (@id, '" + ana + "', '" + task + "', '" + sector + "', '2026-11-10 08:00', '2026-11-10 12:00', 0, 0)", movement);
            Browser browser = LogInWithModules("ModuleTaskManagement");
            const string Url = "TaskManagement/TaskManagementSectorsMovements.aspx", Panel = "Employees/PanelEditTaskManagementEmployeesOrMachinesMovements.aspx",
                Times = "SELECT ISNULL(CONVERT(varchar(5), startDate, 108), 'NULL') + ' ' + ISNULL(CONVERT(varchar(5), endDate, 108), 'NULL') FROM TaskManagementEmployeesOrMachinesMovements WHERE idTaskManagementEmployeesOrMachinesMovements = @id";
            string page = browser.Get(Url);
            page = browser.Post(Url, page, P + "ASPxDropDownEdit1$listBox", Regex.Match(page, "value=\"(\\d+)\"[^>]*/><label[^>]*>Corte 563<").Groups[1].Value,
                P + "ASPxDateEditStartDate", "2026-11-10", P + "ASPxDateEditEndDate", "2026-11-10", P + "ASPxButtonConsult", "x");
            Assert.Contains(">Corte 563</td><td>563</td><td>Tarefa 563</td><td></td><td>Ana Corte</td><td>10/11/2026 08:00:00</td><td>10/11/2026 12:00:00</td><td>04:00:00</td>", page);
            string edit = Regex.Match(page, "name=\"([^\"]*ImageButtonEditPanel)\"").Groups[1].Value;
            browser.Post(Url, page, edit + ".x", "1", edit + ".y", "1");

            string panel = browser.Post(Panel, browser.Get(Panel), "ASPxButtonDeleteEntry", "x");
            Assert.Equal("NULL 12:00", Scalar(Times, movement));
            Assert.DoesNotContain("ASPxButtonDeleteEntry", panel);
            // Saved then, the cleared start stays cleared.
            panel = browser.Post(Panel, panel, "ButtonSave", "x");
            Assert.Equal("NULL 12:00", Scalar(Times, movement));
            browser.Post(Panel, panel, "ASPxButtonDeleteExit", "x");
            Assert.Equal("NULL NULL", Scalar(Times, movement));
        }
    }
}
