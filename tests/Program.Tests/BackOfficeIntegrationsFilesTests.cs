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
            string idDepartment = Guid.NewGuid().ToString(), idDevice = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Csv Oeste', GETDATE())", idDepartment);
            Sql("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@id, 'Portaria', 9, GETDATE())", idDevice);
            foreach (var move in new[] { Tuple.Create(1501, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", 8), Tuple.Create(1502, "15fdeb65-f005-4af2-bce3-b65007b2044a", 17) })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + move.Item1 + ", 'Csv " + move.Item1 + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                Sql("INSERT INTO Moviments (idMoviments, idEmployee, date, device, movimentType, workCode, isTimeMoviment, ignored, exported, approved, approvedBySuperior, createdAt) " +
                    "VALUES (NEWID(), @id, @p1, '" + idDevice + "', '" + move.Item2 + "', '3', 1, 0, 0, 1, 1, GETDATE())", idEmployee, yesterday.AddHours(move.Item3));
            }
            string folder = Path.Combine(Path.GetTempPath(), "csv_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "ExportMovementsCSV", 0, screen =>
            {
                TreeListNode department = Find<TreeList>(screen, "treeList1").Nodes.Cast<TreeListNode>().Single(n => n.GetValue("description").ToString() == "Csv Oeste");
                department.CheckState = System.Windows.Forms.CheckState.Checked;
                foreach (TreeListNode employee in department.Nodes) employee.CheckState = System.Windows.Forms.CheckState.Checked;
                Find<DateEdit>(screen, "dateEditStartDate").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditEndDate").DateTime = yesterday;
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            string[] lines = File.ReadAllLines(Path.Combine(folder, "exportMovements.csv"));
            Directory.Delete(folder, true);

            Assert.Equal(new[] { LanguageResource.Get("f_sucessExportMovements") }, messages);
            string day = yesterday.ToString("yyyy-MM-dd");
            Assert.Equal(new[] { "1501," + day + ",3,9,08:00", "1502," + day + ",3,9,17:00" }, lines.OrderBy(l => l).ToArray());
        }

        [Fact]
        public void ExportMovementsCsvWithoutAFolderIsRefused()
        {
            Parametro p = Start("exportmovementscsvnofolder");

            List<string> messages = OnIntegration(p, "ExportMovementsCSV", 0, screen => Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick());

            Assert.Equal(new[] { LanguageResource.Get("f_selectFileLocationValidation") }, messages);
        }
    }
}
