/*
 * Exercises the back office's export screens that write the departments' or checked employees'
 * data to a file or send it to a web service. Each test picks a department or employees through
 * the screen's popup tree, driving protected key handlers by reflection as a keyboard would.
 * RunOperation opens the screen for a database name and operation number, with a second callback
 * that fills the data. Tests that write files make a fresh temporary folder, read the one file
 * matching the screen's pattern and delete the folder. SendToSap runs the web-service exports
 * against a local Python script and returns the request it recorded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;
using time.track.framework;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The SAP export screens of the back office (010) that write a file of the departments' employees
    /// (absences, scale and schedule changes, vacations), begun behind the licence gate: FormMain opens
    /// the import/export screen, its SAP hub and the operation's screen, on the SQL stand-in.
    /// </summary>
    public partial class BackOfficeSapTests
    {
        [Fact]
        public void AbsencesExportWritesTheDepartmentsAbsencesAndRefusesAnEmptyFolder()
        {
            // A GUID-named folder per run, so the file pattern below can only match this run's
            // file and Single succeeds.
            string folder = Path.Combine(Path.GetTempPath(), "sapabs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] messages = null, expected = null;
            RunOperation("sapabsences", 0, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31, 23, 59, 0);
                PickDepartment(screen, "Sales");
                // Two boxes are expected in order: the refusal for the empty path, then the
                // success.
                expected = new[] { hub.MainForm.GetLanguageMessage("NoFilePath"), hub.MainForm.GetLanguageMessage("SAPExportSuccess") };
                // First click, with the path still empty.
                messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                // The second click's boxes are appended to the first click's, so the assert checks
                // both the refusal and the success and their order.
                messages = messages.Concat(AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick())).ToArray();
            }, () =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                // The department gets the code D1; its id is what the employees are added under.
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                db.addEmployeeVacations(AddEmployee("00000101", sales), new DateTime(2026, 3, 2), new DateTime(2026, 3, 2, 23, 59, 0), 1, "", true, "", out _, true);
                db.addEmployeeVacations(AddEmployee("00000102", sales), new DateTime(2026, 3, 9), new DateTime(2026, 3, 9, 23, 59, 0), 1, "", true, "", out _, true);
                // This employee has no department, so picking the department leaves it out and
                // only two lines are expected.
                db.addEmployeeVacations(AddEmployee("00000103"), new DateTime(2026, 3, 9), new DateTime(2026, 3, 9, 23, 59, 0), 1, "", true, "", out _, true);
            });

            Assert.Equal(expected, messages);
            // Single requires exactly one file matching the screen's name pattern.
            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "SAPAbsences_*.txt").Single());
            Directory.Delete(folder, true);
            Assert.Equal(2, lines.Length);
            // A line begins with the employee number and then the absence's start as year, month,
            // day and a 0000 hour.
            Assert.StartsWith("00000101202603020000", lines.Single(l => l.StartsWith("00000101")));
            Assert.StartsWith("00000102202603090000", lines.Single(l => l.StartsWith("00000102")));
        }

        [Fact]
        public void ChangeScaleExportWritesTheDepartmentsScales()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sapscale_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            RunOperation("sapchangescale", 1, (hub, screen) =>
            {
                PickDepartment(screen, "Sales");
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
            }, () =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                // The profile codes PM01 and PN02 are what end each exported line.
                string morning = db.addProfile("Morning", "", "", "PM01", true, true);
                string night = db.addProfile("Night", "", "", "PN02", true, true);
                db.addEmployeeProfile(AddEmployee("00000101", sales), morning, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                // No dates are set on this screen, yet both profiles, in different months, are
                // expected in the file.
                db.addEmployeeProfile(AddEmployee("00000102", sales), night, new DateTime(2026, 4, 1), new DateTime(2026, 4, 30));
            });

            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "SAPChangeScale_*.txt").Single());
            Directory.Delete(folder, true);
            // Each line is the 8-digit number, start and end as yyyyMMdd and the 4-character
            // profile code, 28 characters. The lines are sorted first, so the file's own order is
            // not assumed.
            Assert.Equal(new[] { "000001012026030120260331PM01", "000001022026040120260430PN02" }, lines.OrderBy(l => l));
        }

        [Fact]
        public void ChangeScheduleExportWritesTheDepartmentsScheduleChanges()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sapschedule_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            RunOperation("sapchangeschedule", 2, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31);
                PickDepartment(screen, "Sales");
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
            }, () =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                // Times are built as hours added to the fixed base day t: minimum 8 hours, entry
                // at 9, exit at 18.
                DateTime t = new DateTime(1900, 1, 1);
                // addSchedules is reached through LogicDatabase.Call with named arguments; its
                // result, cast to string, is the schedule id the changes below use.
                string day = (string)LogicDatabase.Call(db, "addSchedules", ("name", "Day"), ("minWorkHours", t.AddHours(8)), ("entryHour", t.AddHours(9)), ("exitHour", t.AddHours(18)), ("code", "H001"), ("enabled", true));
                db.addSchedulesChanges(new DateTime(2026, 3, 2), AddEmployee("00000101", sales), day, "", "SAP change");
                db.addSchedulesChanges(new DateTime(2026, 3, 9), AddEmployee("00000102", sales), day, "", "SAP change");
            });

            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "SAPChangeSchedule_*.txt").Single());
            Directory.Delete(folder, true);
            // A change's day is written twice, as start and end, followed by the schedule code
            // H001.
            Assert.Equal(new[] { "000001012026030220260302H001", "000001022026030920260309H001" }, lines.OrderBy(l => l));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void VacationsExportWritesTheCheckedEmployeesYearAndRefusesAnEmptyFolder(bool allEmployees)
        {
            string folder = Path.Combine(Path.GetTempPath(), "sapvac_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] messages = null, expected = null;
            RunOperation("sapvacationsexport", 5, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                // The department (or the top node) checked in the popup tree (focused, space pressed) checks its employees.
                DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
                // The top node when allEmployees is set, otherwise the department's node. Both
                // cases expect the same two lines, so the employee without a department is left
                // out even from the top node.
                tree.FocusedNode = allEmployees ? tree.Nodes[0] : tree.GetNodeList().Single(n => "Sales".Equals(n["Name"]));
                // OnKeyDown is protected on Control, so it is invoked by reflection to hand the
                // tree a Space key as a key press would.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
                PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                // The popup is opened and closed, and messages are pumped, before Refresh, so the
                // edit takes in the checked employees first.
                employees.ShowPopup();
                employees.ClosePopup();
                Application.DoEvents();
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                expected = new[] { hub.MainForm.GetLanguageMessage("NoFilePath"), hub.MainForm.GetLanguageMessage("SAPExportSuccess") };
                messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                messages = messages.Concat(AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick())).ToArray();
            }, () =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                // A line is number, year, the code argument and the days: for this employee
                // 00000101, the year, 49 and 22.
                db.AddVacationsResume(AddEmployee("00000101", sales), 2026, 22, 0, 0, "49", "", true);
                db.AddVacationsResume(AddEmployee("00000102", sales), 2026, 25, 0, 0, "50", "", true);
                // Outside the department, so absent from the file in both cases.
                db.AddVacationsResume(AddEmployee("00000103"), 2026, 20, 0, 0, "50", "", true);
            });

            Assert.Equal(expected, messages);
            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "SAPVacations_*.txt").Single());
            Directory.Delete(folder, true);
            Assert.Equal(new[] { "0000010120264922", "0000010220265025" }, lines.OrderBy(l => l));
        }

        [Fact]
        public void PelbevoAbsencesExportSendsTheAbsencesToSapAndRefusesAnEmptyAddress()
        {
            // All three employees are in the department, but SendToSap checks only the first two.
            string request = SendToSap("sappelbevoabsences", 18, "ZhrWsFaltas", db =>
            {
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                db.addEmployeeVacations(AddEmployee("00000101", sales), new DateTime(2026, 3, 2), new DateTime(2026, 3, 2, 23, 59, 0), 1, "", true, "", out _, true);
                db.addEmployeeVacations(AddEmployee("00000102", sales), new DateTime(2026, 3, 9), new DateTime(2026, 3, 9, 23, 59, 0), 1, "", true, "", out _, true);
                db.addEmployeeVacations(AddEmployee("00000103", sales), new DateTime(2026, 3, 16), new DateTime(2026, 3, 16, 23, 59, 0), 1, "", true, "", out _, true);
            });

            // The request is compared as text, by the XML elements the service received.
            Assert.Contains("<Pernr>00000101</Pernr>", request);
            Assert.Contains("<Begda>2026-03-02</Begda>", request);
            Assert.Contains("<Pernr>00000102</Pernr>", request);
            Assert.Contains("<Begda>2026-03-09</Begda>", request);
            // 00000103 is not checked in the tree.
            Assert.DoesNotContain("00000103", request);
        }

        [Fact]
        public void PelbevoCostCenterAllocationExportSendsTheEmployeesCostCentersToSap()
        {
            string request = SendToSap("sappelbevocostcenter", 19, "ZhrWsAfetacaocustos", db =>
            {
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                foreach (var employee in new[] { ("00000101", "701"), ("00000102", "702"), ("00000103", "703") })
                {
                    // One cost centre per employee, its code the second item (701, 702, 703), tied
                    // to the employee with a fixed cost centre below.
                    string costCenter = db.AddCentrosCusto("0", "Centre " + employee.Item2, "", employee.Item2);
                    // AddOrUpdateEmployee is reached through LogicDatabase.Call with named
                    // arguments.
                    LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", int.Parse(employee.Item1)), ("name", "Employee " + employee.Item1), ("enable", true), ("insert", true),
                        ("PrimaveraCode", employee.Item1), ("idDepartment", sales), ("companyNumber", "C1"), ("idCostCenter", costCenter), ("fixedCostCenter", true));
                }
                // The lookup tables read again after the cost centres were made, as the cost centres' screen
                // does, for the administrator of a new install.
                Parametro.appLogic.Logic.Parameters.AllAuxTab = db.getAllAuxTables(false, true, "4a4ba34f-3395-4544-843c-db227dd9c1fb", false);
            });

            Assert.Contains("<Kst01>701</Kst01>", request);
            Assert.Contains("<Kst01>702</Kst01>", request);
            // The third employee's centre is absent because that employee is not checked in the
            // tree.
            Assert.DoesNotContain("<Kst01>703</Kst01>", request);
            // Begda is the start date the screen was given, the first of the month.
            Assert.Contains("<Begda>2026-03-01</Begda>", request);
        }

        /// <summary>
        /// A Pelbevo export as the user works it, against the SAP web service stand-in on a free port:
        /// the dates of March, the two employees checked in the popup tree (each focused, space pressed;
        /// both counted when it closes), the list refreshed, Export refused without the service's
        /// address and then sent to it. Gives back the request the stand-in recorded for the operation.
        /// </summary>
        private string SendToSap(string database, int operation, string soapOperation, Action<DataLayer.DataLayer> setup)
        {
            string sap = Path.Combine(Path.GetTempPath(), "sappelbevo_" + Guid.NewGuid().ToString("N"));
            // FreePort gives a port for the Python script started below, which serves on it and
            // writes each request it gets into the sap folder.
            int port = ServiceFixture.FreePort();
            string[] messages = null, expected = null, refreshed = null;
            string shown = null, selected = null;
            System.Diagnostics.Process standIn = ServiceFixture.StandIn("SapWebService/sap_web_service.py", port, sap);
            // The finally kills the script's process even when the screen run throws, so no
            // process is left holding the port.
            try
            {
                RunOperation(database, operation, (hub, screen) =>
                {
                    Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                    Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31);
                    PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                    DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
                    employees.ShowPopup();
                    foreach (string name in new[] { "Employee 00000101", "Employee 00000102" })
                    {
                        // Each employee's node is found by its Name column and focused, then Space
                        // goes through the protected OnKeyUp by reflection.
                        tree.FocusedNode = tree.GetNodeList().Single(n => name.Equals(n["Name"]));
                        typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
                    }
                    // Closing the popup and pumping messages lets the edit count the checked
                    // employees before its text is read.
                    employees.ClosePopup();
                    Application.DoEvents();
                    shown = employees.Text;
                    // The expected text is the count 2 followed by the language table's word for
                    // selected.
                    selected = "2 " + hub.MainForm.GetLanguageMessage("Selected");
                    // Refresh must raise no message box at all.
                    refreshed = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick());
                    expected = new[] { hub.MainForm.GetLanguageMessage("FileInformationRequired"), hub.MainForm.GetLanguageMessage("FileSuccessfullyExported") };
                    messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
                    // The address is built from the port and the operation name in lower case;
                    // ZhrWsFaltas, for example, becomes zhrwsfaltas at the end of the path.
                    Find<TextEdit>(screen, "textEditFilePath").Text = "http://127.0.0.1:" + port + "/sap/bc/srt/rfc/sap/" + soapOperation.ToLowerInvariant();
                    messages = messages.Concat(AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick())).ToArray();
                }, () => setup(Parametro.appLogic.Logic.DbMethods));
            }
            finally
            {
                // Dispose follows Kill so the process handle is released as well.
                standIn.Kill();
                standIn.Dispose();
            }

            Assert.Equal(selected, shown);
            Assert.Empty(refreshed);
            Assert.Equal(expected, messages);
            // The script names its file after the operation, so the pattern ending in
            // _ZhrWsFaltas.xml, for example, must match exactly one request.
            string request = File.ReadAllText(Directory.GetFiles(sap, "*_" + soapOperation + ".xml").Single());
            Directory.Delete(sap, true);
            return request;
        }

        /// <summary>
        /// The department picked in the screen's popup tree as the user does: the node focused and Enter
        /// pressed (its employees' rows listed under it).
        /// </summary>
        private static void PickDepartment(Control screen, string name)
        {
            // The department's node is found by its Name column and focused.
            DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
            tree.FocusedNode = tree.GetNodeList().Single(n => name.Equals(n["Name"]));
            // Enter goes through the protected OnKeyDown by reflection, and pumping messages lets
            // the screen list the department's rows before the caller continues.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(Keys.Enter) });
            Application.DoEvents();
        }
    }
}
