/*
 * Drives the ExportMovementsCSV, Filosoft and Freesoft integrations and checks their output, plus
 * the order of ExportMovementsCSV's validation messages. Each output test seeds rows with Sql
 * under a uniquely named department and opens the screen through OnIntegration. It then ticks that
 * department and its employees with CheckTopDepartment, sets yesterday as both start and stop date
 * and clicks create. The CSV tests read and delete their temp folder before asserting, while
 * Freesoft's result is the grid's DataTable captured inside the screen callback. ExtraHoursOf is
 * shared by Filosoft and Freesoft: each of its employees gets 2.5 hours of type code 50 on the
 * day.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The integrations of the import/export screen that write files of the employees' data.
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void ExportMovementsCsvWritesTheMovementsOfTheCheckedDepartment()
        {
            Parametro p = Start("exportmovementscsv");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            // The department id and the device id; the device's number 9 appears as the fourth
            // field of each CSV line.
            string idDepartment = Guid.NewGuid().ToString(), idDevice = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Csv Oeste', GETDATE())", idDepartment);
            Sql("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@id, 'Portaria', 9, GETDATE())", idDevice);
            // Each tuple is employee number, movement type id and hour of day: 1501 gets a
            // movement at 08:00 and 1502 one at 17:00.
            foreach (var move in new[] { Tuple.Create(1501, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", 8), Tuple.Create(1502, "15fdeb65-f005-4af2-bce3-b65007b2044a", 17) })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + move.Item1 + ", 'Csv " + move.Item1 + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // All flag columns and workCode 3 are the same for both movements, so only the
                // number and the time differ between the two expected lines.
                Sql("INSERT INTO Moviments (idMoviments, idEmployee, date, device, movimentType, workCode, isTimeMoviment, ignored, exported, approved, approvedBySuperior, createdAt) " +
                    "VALUES (NEWID(), @id, @p1, '" + idDevice + "', '" + move.Item2 + "', '3', 1, 0, 0, 1, 1, GETDATE())", idEmployee, yesterday.AddHours(move.Item3));
            }
            // A GUID-named temp folder, deleted after the CSV is read.
            string folder = Path.Combine(Path.GetTempPath(), "csv_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "ExportMovementsCSV", 0, screen =>
            {
                CheckTopDepartment(screen, "Csv Oeste");
                Find<DateEdit>(screen, "dateEditStartDate").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditEndDate").DateTime = yesterday;
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            // The export writes the fixed name exportMovements.csv into the chosen folder.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "exportMovements.csv"));
            Directory.Delete(folder, true);

            // Exactly one message is expected, the success text, compared through
            // LanguageResource.Get rather than as a literal.
            Assert.Equal(new[] { LanguageResource.Get("f_sucessExportMovements") }, messages);
            string day = yesterday.ToString("yyyy-MM-dd");
            // Lines are sorted before comparing, so file order does not matter; the format is
            // number,date,workCode,device number,HH:mm, for example 1501,<day>,3,9,08:00 from
            // AddHours(8).
            Assert.Equal(new[] { "1501," + day + ",3,9,08:00", "1502," + day + ",3,9,17:00" }, lines.OrderBy(l => l).ToArray());
        }

        [Fact]
        public void FilosoftWritesTheOvertimeOfTheCheckedDepartment()
        {
            Parametro p = Start("filosoft");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            // Two employees, 1601 and 1602, each with 2.5 overtime hours of code 50 yesterday.
            ExtraHoursOf("Filosoft Sul", new[] { 1601, 1602 }, yesterday);
            string folder = Path.Combine(Path.GetTempPath(), "filosoft_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Filosoft's Calendar_*.csv files are read from the folder assigned here to the static
            // Parametro.appParameters.PicturesLocattion, since no path box is filled on this
            // screen; the setting is not restored after the test.
            Parametro.appParameters.PicturesLocattion = folder;

            List<string> messages = OnIntegration(p, "Integration_Filosoft", 0, screen =>
            {
                CheckTopDepartment(screen, "Filosoft Sul");
                // radioGroup1 is put on its first option before the dates are set and the button
                // is clicked.
                Find<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                // One click reads the rows into the grid and writes them.
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            // Lines from every Calendar_*.csv file are sorted together, so either one file per
            // employee or one shared file passes.
            string[] lines = Directory.GetFiles(folder, "Calendar_*.csv").SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            string day = yesterday.ToString("dd/MM/yyyy");
            // Fields are: number padded to five digits (1601 becomes 01601), F, A, code 50 padded
            // to 050, quantity 2.5, H, then the day twice as dd/MM/yyyy.
            Assert.Equal(new[] { "01601;F;A;050;2.5;H;" + day + ";" + day, "01602;F;A;050;2.5;H;" + day + ";" + day }, lines);
        }

        [Fact]
        public void FreesoftListsTheOvertimeOfTheCheckedDepartment()
        {
            Parametro p = Start("freesoft");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            ExtraHoursOf("Freesoft Norte", new[] { 1701, 1702 }, yesterday);
            // Assigned inside the callback while the screen is open, and read after OnIntegration
            // returns.
            System.Data.DataTable rows = null;

            List<string> messages = OnIntegration(p, "Integration_Freesoft", 0, screen =>
            {
                CheckTopDepartment(screen, "Freesoft Norte");
                Find<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
                // The grid's DataSource is cast to DataTable; the cast throws if the screen bound
                // some other type.
                rows = (System.Data.DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControl1").DataSource;
            });

            Assert.Empty(messages);
            string month = yesterday.ToString("yyyyMM");
            // Each row is written as id, number, yyyyMM month, code and quantity; the seeded 2.5
            // hours appear as 00230 and code 50 as 50, sorted by employee.
            Assert.Equal(new[] { "H 1701 " + month + " 50 00230", "H 1702 " + month + " 50 00230" },
                rows.Rows.Cast<System.Data.DataRow>().Select(r => r["id"] + " " + r["number"] + " " + r["month"] + " " + r["code"] + " " + r["quantity"]).OrderBy(l => l).ToArray());
        }

        /// <summary>
        /// A department with two employees of those numbers, each with 2.5 overtime hours of code 50 on the day.
        /// </summary>
        private void ExtraHoursOf(string department, int[] numbers, DateTime day)
        {
            string idDepartment = Guid.NewGuid().ToString(), idType = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, @p1, GETDATE())", idDepartment, department);
            // One overtime type with code 50, shared by every employee of this call.
            Sql("INSERT INTO TypeExtraHours (idTypeExtraHours, code, createdAt) VALUES (@id, '50', GETDATE())", idType);
            foreach (int number in numbers)
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Emp " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // The quantity goes in as the string '2.5', and the day is bound as @p1 with no
                // time part.
                Sql("INSERT INTO ExtraHours (idExtraHours, idEmployees, date, quantity, idTypeExtraHours, createdAt) VALUES (NEWID(), @id, @p1, '2.5', '" + idType + "', GETDATE())", idEmployee, day);
            }
        }

        /// <summary>
        /// Checks a department of the screen's tree and its employees, as the user does.
        /// </summary>
        private static void CheckTopDepartment(System.Windows.Forms.Control screen, string name)
        {
            // Here the department is a root node of treeList1 found by its description column, not
            // a child of the first root as in CheckDepartment; Single throws on zero or several
            // matches.
            TreeListNode department = Find<TreeList>(screen, "treeList1").Nodes.Cast<TreeListNode>().Single(n => n.GetValue("description").ToString() == name);
            department.CheckState = System.Windows.Forms.CheckState.Checked;
            // Each employee is set to Checked explicitly rather than relying on the parent's
            // CheckState to reach its children.
            foreach (TreeListNode employee in department.Nodes) employee.CheckState = System.Windows.Forms.CheckState.Checked;
        }

        [Fact]
        public void ExportMovementsCsvWithoutAFolderIsRefused()
        {
            Parametro p = Start("exportmovementscsvnofolder");

            List<string> messages = OnIntegration(p, "ExportMovementsCSV", 0, screen =>
            {
                // The first click, with an empty path box, must produce the folder validation
                // message.
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
                // A folder but no department checked.
                Find<TextEdit>(screen, "textEditFilePath").Text = Path.GetTempPath();
                // Expected to add the department validation message as the second entry.
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });

            // Exactly these two messages, in this order. The first click yields only the folder
            // message even though no department is checked, so the folder check ends that run
            // before the department check.
            Assert.Equal(new[] { LanguageResource.Get("f_selectFileLocationValidation"), LanguageResource.Get("f_departmentValidation") }, messages);
        }
    }
}
