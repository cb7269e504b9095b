/*
 * Tests the Sendys integrations by driving each screen the way a user would, then checking the
 * files it writes or the employees it creates. The two export tests seed a department with two
 * employees and their records for yesterday. Each then uses OnIntegration to check the employees,
 * set the period to yesterday, load, and write into a fresh temporary folder. They compare the
 * sorted lines of every file written there. The import test writes a fixed-width file, loads and
 * imports it, and then queries Employees joined to Department.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The Sendys integrations, each opened from FormMain's import/export screen as a user opens it.
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        /// <summary>
        /// Each case runs twice: once checking the department node by hand, once checking the
        /// tree's top node with the space bar. Start gives every run its own new database, so both
        /// ways select the same two employees and must write the same lines.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SendysExportMovimentsWritesTheAbsencesOfTheCheckedDepartment(bool allWithTheSpaceBar)
        {
            Parametro p = Start("sendysexport");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idReason = Guid.NewGuid().ToString();
            // The description 'Norte; Fabrico' is what appears in the expected lines as the two
            // fields "Norte,Fabrico", split at ';' with the space dropped, both at the start of
            // the line and again after the 0.00 field.
            Sql("INSERT INTO Department (idDepartment, name, description, createdAt) VALUES (@id, 'Sendys Norte', 'Norte; Fabrico', GETDATE())", idDepartment);
            Sql("INSERT INTO Reasons (idReasons, code, name, createdAt) VALUES (@id, 'F12', 'Falta', GETDATE())", idReason);
            foreach (int number in new[] { 1, 2 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idAbsence = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + (970 + number) + ", 'Sendys " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Employee 971 is absent 8 h 0 min and 972 is absent 2 h 30 min. The expected
                // lines show these as -8.0000 and -2.5000, because 2 h 30 min is 2.5 hours written
                // as a negative amount.
                Sql("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes, createdAt) VALUES (@id, @p1, @p1, 1, '" + idReason + "', 1, " + (number == 1 ? "8, 0" : "2, 30") + ", GETDATE())", idAbsence, yesterday.AddHours(9));
                Sql("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idAbsence);
            }
            string folder = Path.Combine(Path.GetTempPath(), "sendys_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // Operation 0 leaves the operations list untouched. Every message box shown while the
            // action runs is answered OK, and its text is collected.
            List<string> messages = OnIntegration(p, "IntegrationSendys_ExportMoviments", 0, screen =>
            {
                if (allWithTheSpaceBar) CheckAllWithTheSpaceBar(screen);
                else CheckDepartment(screen, "Sendys Norte");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            // Lines from every file in the folder are merged and sorted, so the comparison holds
            // however many files are written and in whatever order.
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            // Exactly one message box is expected; its text is not checked.
            Assert.Single(messages);
            string day = yesterday.ToString("yyyyMMdd");
            // Both lines carry code F12 from the seeded reason and yesterday as yyyyMMdd in the
            // twentieth field.
            Assert.Equal(new[] { "Norte,Fabrico,971,F12,0.00,0.0000,-8.0000,0.0,0.00,Norte,Fabrico,,,,,,,,," + day + ",,,,,,,",
                "Norte,Fabrico,972,F12,0.00,0.0000,-2.5000,0.0,0.00,Norte,Fabrico,,,,,,,,," + day + ",,,,,,," }, lines);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SendysExportTaskManagementWritesTheTaskHoursOfTheCheckedEmployees(bool allWithTheSpaceBar)
        {
            Parametro p = Start("sendystasks");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idSector = Guid.NewGuid().ToString(), idTask = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Sendys Tarefas', GETDATE())", idDepartment);
            Sql("INSERT INTO Sectors (idSectors, name, createdAt) VALUES (@id, 'Montagem', GETDATE())", idSector);
            Sql("INSERT INTO TaskManagement (idTaskManagement, code, name, createdAt) VALUES (@id, 77, 'Pintura', GETDATE())", idTask);
            foreach (int number in new[] { 1, 2 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + (990 + number) + ", 'Sendys T" + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Each movement starts at 08:30 and ends at 09:00 plus the employee's 1 or 2
                // hours. Employee 991 therefore works 10:00 − 08:30 = 1.5 h and 992 works 11:00 −
                // 08:30 = 2.5 h, the 1.5000 and 2.5000 expected below.
                Sql("INSERT INTO TaskManagementEmployeesOrMachinesMovements (idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idEmployees, idEmployeesThatStarted, idSectors, startDate, endDate, createdAt) VALUES (NEWID(), '"
                    + idTask + "', @id, @id, '" + idSector + "', @p1, '" + yesterday.AddHours(9 + number).ToString("yyyy-MM-dd HH:mm:ss") + "', GETDATE())", idEmployee, yesterday.AddHours(8).AddMinutes(30));
            }
            string folder = Path.Combine(Path.GetTempPath(), "sendystasks_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "IntegrationSendys_ExportTaskManagement", 0, screen =>
            {
                if (allWithTheSpaceBar) CheckAllWithTheSpaceBar(screen);
                else CheckDepartment(screen, "Sendys Tarefas");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Single(messages);
            string day = yesterday.ToString("yyyyMMdd");
            // Unlike the absence export, the department fields are empty here, and the task's code
            // 77 stands where the reason code stood.
            Assert.Equal(new[] { ",,991,77,0.00,0.0000,1.5000,0.0,0.00,,,,,,,,,,," + day + ",,,,,,,", ",,992,77,0.00,0.0000,2.5000,0.0,0.00,,,,,,,,,,," + day + ",,,,,,," }, lines);
        }

        [Fact]
        public void SendysImportUsersCreatesTheFileEmployeesInTheirSubDepartments()
        {
            Parametro p = Start("sendysimport");
            // The file is read from this temporary path and deleted once the screen closes.
            string file = Path.Combine(Path.GetTempPath(), "sendys_" + Guid.NewGuid().ToString("N") + ".txt");
            // Fixed-width lines: company, year, number, name, department, sub-department, admission,
            // leave, situation, last update and its login.
            File.WriteAllLines(file, new[] { 981, 982 }.Select(n => "0001" + "2026" + n.ToString().PadRight(9) + ("Sendys Import " + n).PadRight(60) + "10".PadRight(8)
                + "3".PadRight(8) + "2026-03-10" + "".PadRight(10) + "01" + "2026-03-01 10:00:00" + "admin"));

            // The file is loaded into the screen first and then imported; the import works from
            // what the load read.
            List<string> messages = OnIntegration(p, "IntegrationSendys_ImportUsers", 0, screen =>
            {
                Find<TextEdit>(screen, "textEditExcelFile").Text = file;
                Find<SimpleButton>(screen, "simpleButtonLoadCSVEmployees").PerformClick();
                Find<SimpleButton>(screen, "simpleButtonImpEmployees").PerformClick();
            });
            File.Delete(file);

            // The single message counts 2 employees created and 0 of the other kind.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.Employees + ": 2 (" + time.track.logic.Resources.Localization.Resx.New + ") + 0" }, messages);
            System.Data.DataTable employees = Table("SELECT e.number, e.name, d.name AS department FROM Employees e JOIN Department d ON d.idDepartment = e.idDepartment WHERE e.number IN (981, 982) ORDER BY e.number");
            // The department and sub-department fields "10" and "3" become a department named
            // "Departamento 10; Sub-departamento 3", which each new employee belongs to.
            Assert.Equal(new[] { "981 Sendys Import 981 Departamento 10; Sub-departamento 3", "982 Sendys Import 982 Departamento 10; Sub-departamento 3" },
                employees.Rows.Cast<System.Data.DataRow>().Select(r => r["number"] + " " + r["name"] + " " + r["department"]));
        }

        /// <summary>
        /// The tree's top node (all employees) focused and the space bar pressed, as a user checks it.
        /// </summary>
        private static void CheckAllWithTheSpaceBar(System.Windows.Forms.Control screen)
        {
            // Node 0 is the top node, whose check stands for all employees.
            DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
            tree.FocusedNode = tree.Nodes[0];
            // OnKeyDown is protected on Control, so it is invoked through reflection. The tree
            // then handles Space on its focused node just as a real key press would.
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Space) });
        }
    }
}
