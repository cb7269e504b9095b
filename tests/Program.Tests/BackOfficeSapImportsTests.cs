/*
 * Runs the back office's import screens, which read fixed-width ISO-8859-1 text files into
 * departments and employees, and two export screens that write xlsx files from a background
 * thread. WriteSapFile writes the records to a temporary file, EmployeeLine builds the padded
 * employee record, and ImportSapFile types the file's path and clicks Refresh. The export tests
 * pick the department in the tree and click Export. WaitForExport then polls until a file exists
 * and a message box is open, and answers it. ReadSheet joins the first worksheet's cell texts, so
 * the asserts can search it as one string.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The SAP import screens of the back office (010) that read SAP's files into departments and
    /// employees, begun behind the licence gate: FormMain opens the import/export screen, its SAP hub
    /// and the operation's screen, on the SQL stand-in.
    /// </summary>
    public partial class BackOfficeSapTests
    {
        [Fact]
        public void DepartmentsImportAddsTheFilesDepartmentsUnderTheirParent()
        {
            RunOperation("sapdepartments", 9, (hub, screen) =>
                ImportSapFile(screen, WriteSapFile("D0000001" + "00000000" + "Sales".PadRight(20), "D0000002" + "D0000001" + "Shop".PadRight(20))));

            DataRow sales = Parametro.appLogic.Logic.DbMethods.getDepartmentByCode("D0000001").Rows[0];
            DataRow shop = Parametro.appLogic.Logic.DbMethods.getDepartmentByCode("D0000002").Rows[0];
            Assert.Equal("Sales", sales["name"].ToString());
            Assert.Equal("Shop", shop["name"].ToString());
            // The parent link is checked by id: Shop's idFather must equal the imported Sales's
            // idDepartment.
            Assert.Equal(sales["idDepartment"].ToString(), shop["idFather"].ToString());
        }

        [Fact]
        public void EmployeesImportAddsTheFilesEmployees()
        {
            RunOperation("sapemployees", 13, (hub, screen) =>
                ImportSapFile(screen, WriteSapFile(EmployeeLine("00000201", "Ana Lima"), EmployeeLine("00000202", "Rui Costa"))));

            Assert.Equal("Ana Lima", Parametro.appLogic.Logic.DbMethods.GetEmployeeFromRHNumber("00000201").Rows[0]["name"].ToString());
            Assert.Equal("Rui Costa", Parametro.appLogic.Logic.DbMethods.GetEmployeeFromRHNumber("00000202").Rows[0]["name"].ToString());
        }

        [Fact]
        public void EmployeesDepartmentsImportMovesTheEmployeesAndSkipsAnUnknownDepartment()
        {
            string[] ids = null, departments = null;
            // The data here is made inside the screen callback, before the file is imported.
            RunOperation("sapemployeesdepartments", 11, (hub, screen) =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                departments = new[] { db.addDepartment("", "Sales", "", "D0000001", ""), db.addDepartment("", "Shop", "", "D0000002", "") };
                ids = new[] { AddEmployee("00000101", departments[0]), AddEmployee("00000102", departments[0]), AddEmployee("00000103", departments[0]) };
                // Records are the number then the department code. D0000009 matches no department,
                // so 00000103 is expected to stay where it was.
                ImportSapFile(screen, WriteSapFile("00000101" + "D0000002", "00000102" + "D0000002", "00000103" + "D0000009"));
            });

            DataLayer.DataLayer data = Parametro.appLogic.Logic.DbMethods;
            Assert.Equal(departments[1], data.GetEmployeeFromRHNumber("00000101").Rows[0]["idDepartment"].ToString());
            Assert.Equal(departments[1], data.GetEmployeeFromRHNumber("00000102").Rows[0]["idDepartment"].ToString());
            Assert.Equal(departments[0], data.GetEmployeeFromRHNumber("00000103").Rows[0]["idDepartment"].ToString());
        }

        [Fact]
        public void IdsExportWritesTheDepartmentsEmployeesAndRefusesAnEmptyList()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sapids_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] refused = null;
            RunOperation("sapids", 3, (hub, screen) =>
            {
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                // Export with no department picked; the refusal is compared below as a fixed
                // English text, not looked up.
                refused = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
                // The department picked in the tree (focused, space pressed): its employees are listed.
                DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
                tree.FocusedNode = tree.GetNodeList().Single(n => "Sales".Equals(n["Name"]));
                // Space through the protected OnKeyUp checks the focused department.
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
                // The export writes from another thread, so the test waits for its file and
                // answers its box before the screen closes.
                WaitForExport(folder);
            }, () =>
            {
                string sales = Parametro.appLogic.Logic.DbMethods.addDepartment("", "Sales", "", "D1", "");
                AddEmployee("00000101", sales);
                AddEmployee("00000102", sales);
                AddEmployee("00000103");
            });

            // Exactly one box is expected from the empty export, with this text.
            Assert.Equal(new[] { "Error! Please try again." }, refused);
            string sheet = ReadSheet(Directory.GetFiles(folder, "ExportSAPID_*.xlsx").Single());
            Directory.Delete(folder, true);
            Assert.Contains("Employee 00000101", sheet);
            Assert.Contains("Employee 00000102", sheet);
            // The employee without a department is not part of the sheet.
            Assert.DoesNotContain("Employee 00000103", sheet);
        }

        [Fact]
        public void ExtraHoursExportWritesTheDepartmentsOvertime()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sapextra_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            RunOperation("sapextrahours", 4, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31);
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
                tree.FocusedNode = tree.GetNodeList().Single(n => "Sales".Equals(n["Name"]));
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
                WaitForExport(folder);
            }, () =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                // The hours are passed as text, "1.5" and "2"; the sheet is checked for 1.5.
                db.AddExtraHours(new DateTime(2026, 3, 2), "1.5", "", AddEmployee("00000101", sales), "", new DateTime(2026, 3, 2));
                db.AddExtraHours(new DateTime(2026, 3, 9), "2", "", AddEmployee("00000102", sales), "", new DateTime(2026, 3, 9));
            });

            string sheet = ReadSheet(Directory.GetFiles(folder, "ExportSAPExtraHours_*.xlsx").Single());
            Directory.Delete(folder, true);
            Assert.Contains("Employee 00000101", sheet);
            Assert.Contains("Employee 00000102", sheet);
            Assert.Contains("1.5", sheet);
        }

        /// <summary>
        /// Waits for the export thread's file in the folder, then answers its message box.
        /// </summary>
        private static void WaitForExport(string folder)
        {
            // Up to 100 rounds of 100 ms, about ten seconds; on timeout it simply returns, and the
            // file lookup after it fails.
            for (int i = 0; i < 100; i++)
            {
                Application.DoEvents();
                // The box is found among the open forms by its type name.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Both the box and a file are required, so the box is only answered once something
                // was written.
                if (box != null && Directory.GetFiles(folder).Length > 0)
                {
                    // DialogResult is set through Invoke on the box's own thread; setting it
                    // closes the modal box.
                    box.Invoke(new Action(() => box.DialogResult = DialogResult.OK));
                    return;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The texts of an xlsx file's sheets.
        /// </summary>
        private static string ReadSheet(string file)
        {
            using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
            {
                OfficeOpenXml.ExcelWorksheet sheet = package.Workbook.Worksheets.First();
                // Only the first worksheet is read. Dimension.Address spans its used range, and
                // the cells' display texts are joined with "|".
                return string.Join("|", sheet.Cells[sheet.Dimension.Address].Select(c => c.Text));
            }
        }

        /// <summary>
        /// A record of SAP's employee file: 888 characters, the number at 16 and the name at 24.
        /// </summary>
        private static string EmployeeLine(string number, string name)
        {
            // Two fixed 8-character fields come first, then the 8-digit number at offset 16 and
            // the name padded to 80 at offset 24, the whole record padded to 888.
            return ("20260101" + "99991231" + number + name.PadRight(80)).PadRight(888);
        }

        private static string WriteSapFile(params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "sap2_" + Guid.NewGuid().ToString("N") + ".txt");
            // Records are joined with CRLF and the last one ends with one too, written in
            // ISO-8859-1.
            File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n", System.Text.Encoding.GetEncoding("iso-8859-1"));
            return file;
        }

        /// <summary>
        /// An import screen as the user works it: the file's path typed and the refresh button clicked
        /// (the file's rows shown and imported).
        /// </summary>
        private static void ImportSapFile(Control screen, string file)
        {
            Find<TextEdit>(screen, "textEditFilePath").Text = file;
            // Refresh is what reads and imports the file.
            Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
            // Pumping messages lets the screen finish handling the click before the caller reads
            // the database.
            Application.DoEvents();
        }

    }
}
