using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The exports that ask the integration API for the employees' absences (MEDIDATA, WinGSL, month
    /// schedules), against its stand-in (stubs/AbsencesApi) at the APIIntegration setting.
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void MonthScheduleExportWritesTheAbsencesOfTheCheckedEmployees()
        {
            Parametro p = Start("monthscheduleexport");
            // Yesterday at midnight: this same day is seeded, used as both start and stop date,
            // and expected as yyyy-MM-dd inside each CSV line.
            DateTime day = DateTime.Now.Date.AddDays(-1);
            Process api;
            // api is assigned by AbsencesOf and must be killed by this test; folder holds the
            // API's input and request log and also receives the export.
            string folder = AbsencesOf("Mensal Norte", new[] { 2101, 2102 }, day, out api);

            // The returned list is asserted empty below, so any text collected by OnIntegration
            // during this run fails the test.
            List<string> messages = OnIntegration(p, "MonthScheduleExport", 0, screen => ExportChecked(screen, "Mensal Norte", day, folder));
            api.Kill();
            // Only Absences_zenvanex_*.csv files under the Absences subfolder are read, and their
            // contents are joined with newlines so that one Contains call can find each employee's
            // line.
            string text = string.Join("\n", Directory.GetFiles(Path.Combine(folder, "Absences"), "Absences_zenvanex_*.csv").Select(File.ReadAllText));
            // One line per request the API process received; with two employees, two lines are
            // expected.
            string[] asked = File.ReadAllLines(Path.Combine(folder, "requests.jsonl"));
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            Assert.Equal(2, asked.Length);
            // Each request must name GetAbsences_WSEXT, unlike MEDIDATA's GetAbsences below.
            Assert.All(asked, r => Assert.Contains("\"Method\": \"GetAbsences_WSEXT\"", r));
            // Format number;date;code;hours: employee 2101's seeded F absence of 8 hours gives
            // 2101;<day>;F;8.
            Assert.Contains("2101;" + day.ToString("yyyy-MM-dd") + ";F;8", text);
            Assert.Contains("2102;" + day.ToString("yyyy-MM-dd") + ";F;8", text);
        }

        [Fact]
        public void MonthScheduleExportAsksForTheSubstitutionsOncePerClick()
        {
            Parametro p = Start("monthschedulesubstitutions");
            DateTime day = DateTime.Now.Date.AddDays(-1);
            Process api;
            string folder = AbsencesOf("Mensal Sul", new[] { 2111 }, day, out api);

            List<string> messages = OnIntegration(p, "MonthScheduleExport", 0, screen =>
            {
                // With checkEditSubAl checked, the test expects one request with UserId 0 for each
                // create click.
                Find<CheckEdit>(screen, "checkEditSubAl").Checked = true;
                ExportChecked(screen, "Mensal Sul", day, folder);
                // Second click, with the selection, dates and folder left as ExportChecked set
                // them.
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            api.Kill();
            string[] asked = File.ReadAllLines(Path.Combine(folder, "requests.jsonl"));
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            // Two clicks must give exactly two lines containing UserId 0; the requests for
            // employee 2111 carry its own number and are not counted.
            Assert.Equal(2, asked.Count(r => r.Contains("\"UserId\": 0,")));
        }

        [Fact]
        public void WinGslWritesTheAbsencesOfTheCheckedEmployees()
        {
            Parametro p = Start("wingsl");
            DateTime day = DateTime.Now.Date.AddDays(-1);
            Process api;
            string folder = AbsencesOf("Gsl Sul", new[] { 2201, 2202 }, day, out api);

            List<string> messages = OnIntegration(p, "WinGSL", 0, screen => ExportChecked(screen, "Gsl Sul", day, folder));
            api.Kill();
            // WinGSL's files are matched by the broader Absences_*.csv pattern.
            string text = string.Join("\n", Directory.GetFiles(Path.Combine(folder, "Absences"), "Absences_*.csv").Select(File.ReadAllText));
            string[] asked = File.ReadAllLines(Path.Combine(folder, "requests.jsonl"));
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            // Two employees give two requests; the method name is not checked for WinGSL.
            Assert.Equal(2, asked.Length);
            Assert.Contains("2201;" + day.ToString("yyyy-MM-dd") + ";F;8", text);
            Assert.Contains("2202;" + day.ToString("yyyy-MM-dd") + ";F;8", text);
        }

        [Fact]
        public void MedidataWritesTheAbsencesOfTheCheckedEmployees()
        {
            Parametro p = Start("medidata");
            DateTime day = DateTime.Now.Date.AddDays(-1);
            Process api;
            string folder = AbsencesOf("Medidata Este", new[] { 2301, 2302 }, day, out api);
            // Under a top department, as a user creates it: its employees listed under the top one.
            string top = Guid.NewGuid().ToString();
            // top fills @id and the child's name fills @p1, following the argument order used by
            // every Sql call here; the UPDATE makes Medidata Este a child of the new Medidata row.
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Medidata', GETDATE()); UPDATE Department SET idFather = @id WHERE name = @p1", top, "Medidata Este");

            // The tree is searched for the parent Medidata, not Medidata Este, and ExportChecked
            // checks only the employees found directly under that node.
            List<string> messages = OnIntegration(p, "MEDIDATA", 0, screen => ExportChecked(screen, "Medidata", day, folder));
            api.Kill();
            string text = string.Join("\n", Directory.GetFiles(Path.Combine(folder, "Absences"), "Absences_*.csv").Select(File.ReadAllText));
            string[] asked = File.ReadAllLines(Path.Combine(folder, "requests.jsonl"));
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            Assert.Equal(2, asked.Length);
            // MEDIDATA asks for GetAbsences, distinct from MonthScheduleExport's
            // GetAbsences_WSEXT.
            Assert.All(asked, r => Assert.Contains("\"Method\": \"GetAbsences\"", r));
            Assert.Contains("2301;" + day.ToString("yyyy-MM-dd") + ";F;8", text);
            Assert.Contains("2302;" + day.ToString("yyyy-MM-dd") + ";F;8", text);
        }

        /// <summary>
        /// A department of employees of those numbers, each with a whole-day absence of code F on the
        /// day in the integration API's stand-in, started at a free port the program's APIIntegration
        /// setting points at; returns the stand-in's folder (also the export's).
        /// </summary>
        private string AbsencesOf(string department, int[] numbers, DateTime day, out Process api)
        {
            string idDepartment = Guid.NewGuid().ToString();
            // The department is created first because every employee row below references its id.
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, @p1, GETDATE())", idDepartment, department);
            // A GUID-named temp folder gives each call its own absences.jsonl and requests.jsonl.
            string folder = Path.Combine(Path.GetTempPath(), "absencesapi_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (int number in numbers)
            {
                // The number is concatenated into the statement text, while the new id and the
                // department id are passed as @id and @p1.
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Emp " + number + "', 1, 0, @p1, GETDATE())", Guid.NewGuid().ToString(), idDepartment);
                // One JSON object is appended per line; for 2101 it reads {"UserId": 2101, "Date":
                // "<day>", "Code": "F", "Hours": 8, "AllDay": true}, which the tests expect back
                // as 2101;<day>;F;8.
                File.AppendAllText(Path.Combine(folder, "absences.jsonl"), "{\"UserId\": " + number + ", \"Date\": \"" + day.ToString("yyyy-MM-dd") + "\", \"Code\": \"F\", \"Hours\": 8, \"AllDay\": true}\n");
            }
            // The port is chosen once and used both for the process and for the URL below, so the
            // two agree.
            int port = ServiceFixture.FreePort();
            api = ServiceFixture.StandIn("AbsencesApi/absences_api.py", port, folder);
            // The program takes the API's base URL from this setting, and each AbsencesOf call
            // overwrites it.
            App_Aux.APIIntegration = "http://127.0.0.1:" + port;
            return folder;
        }

        /// <summary>
        /// Checks the department's employees in the screen's tree as the user does, keeps the company
        /// node selected (all the checked ones), sets the period and the folder and creates the files.
        /// </summary>
        private static void ExportChecked(Control screen, string department, DateTime day, string folder)
        {
            TreeList tree = Find<TreeList>(screen, "treeList1");
            // The department is looked up three levels down (the first root, its first child, then
            // that child's children) by the treeListColumnName value; Single throws if no node or
            // more than one node has that name.
            TreeListNode node = tree.Nodes[0].Nodes[0].Nodes.Cast<TreeListNode>().Single(n => n.GetValue("treeListColumnName").ToString() == department);
            // Checks go through the one WinForms TreeView among the tree's child controls, whose
            // nodes carry TreeListNode tags. Only nodes tagged with a direct child of the
            // department whose treeListColumnType is Employee get checked; Single throws unless
            // exactly one TreeView is present.
            foreach (TreeNode employee in ViewNodes(tree.Controls.OfType<TreeView>().Single().Nodes).Where(v => node.Nodes.Contains((TreeListNode)v.Tag) && "Employee".Equals(((TreeListNode)v.Tag).GetValue("treeListColumnType"))))
                employee.Checked = true;
            tree.Nodes[0].Selected = true;
            Find<DateEdit>(screen, "dateEditStart").DateTime = day;
            Find<DateEdit>(screen, "dateEditStop").DateTime = day;
            Find<TextEdit>(screen, "textEditFilePath").Text = folder;
            // The click comes last, after the tree, the period and the folder are all set.
            Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            // Each employee's file goes to the chosen folder's Absences, which the box keeps showing.
            Assert.Equal(folder, Find<TextEdit>(screen, "textEditFilePath").Text);
        }

        /// <summary>
        /// Flattens a TreeView collection depth-first, each node before its descendants: a root A
        /// with children B and C gives A, B, C, and an empty collection gives nothing.
        /// </summary>
        private static IEnumerable<TreeNode> ViewNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(ViewNodes(n.Nodes)));
        }
    }
}
