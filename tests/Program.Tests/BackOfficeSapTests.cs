/*
 * Drives the back office's SAP import and export screens end to end, each test on a new SQL Server
 * database, then checks the rows written to the database or the lines written to disk. Each test
 * hands RunOperation a database name, an operation index and a work delegate. RunOperation sets
 * the static Parametro state and runs the optional setup on the test thread. It then opens
 * FormMain, the import/export screen, the SAP hub and the chosen operation on an STA thread, and
 * calls the work delegate with the hub and the operation's screen. Work delegates fill editors
 * through Find, click buttons and collect message box texts through AnswerBoxes; results are
 * asserted after the UI thread has ended.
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
    /// The SAP operations of the back office (010), begun behind the licence gate as FormMainTests does:
    /// FormMain opens the import/export screen, its SAP hub and the operation's screen, on the SQL stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeSapTests
    {
        /// <summary>
        /// The fixture is shared by every test in the SqlServer collection; xUnit runs the tests of
        /// one collection one after another, so the static Parametro state that RunOperation sets
        /// is not replaced by another test while one is running.
        /// </summary>
        private readonly SqlServerFixture _sql;

        public BackOfficeSapTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void SchedulesImportKeepsEachSchedulesBreak()
        {
            // Each line is built of fixed-width fields: a four-character code, a name padded to
            // 15, two yyyyMMdd dates, a value padded to 10, two six-digit times, a second
            // four-character code, two more six-digit times and a value padded to 10. The test
            // expects each schedule to get exactly one break.
            string file = WriteFile(
                "M001" + "Morning".PadRight(15) + "2026010120261231" + "8.00".PadRight(10) + "090000180000" + "P001" + "130000140000" + "1.00".PadRight(10),
                "T001" + "Afternoon".PadRight(15) + "2026010120261231" + "7.50".PadRight(10) + "140000220000" + "P001" + "180000183000" + "0.50".PadRight(10));
            // Captured inside the UI-thread delegate so the hub's counter can still be read after
            // RunOperation returns and the thread has ended.
            Integration_SAP sap = null;
            RunOperation("sapschedules", 7, (hub, screen) =>
            {
                sap = hub;
                Import(screen, file);
            });

            // Both lines count as imported; each schedule is then looked up by its code and must
            // have exactly one break row.
            Assert.Equal(2, sap.resultImportSchedules);
            foreach (string code in new[] { "M001", "T001" })
            {
                string idSchedule = Parametro.appLogic.Logic.DbMethods.GetScheduleByCode(code).Rows[0]["idSchedules"].ToString();
                Assert.Single(Parametro.appLogic.Logic.DbMethods.getSchedulesBreaks(idSchedule).Rows.Cast<DataRow>());
            }
        }

        [Fact]
        public void EmployeesVacationsImportAddsTheDaysOfTheFile()
        {
            Integration_SAP sap = null;
            string[] ids = null;
            // The employees are added inside the work delegate, after the screen is open and
            // before the import, because the file's lines begin with their numbers.
            RunOperation("sapvacations", 10, (hub, screen) =>
            {
                sap = hub;
                ids = new[] { AddEmployee("00000101"), AddEmployee("00000102") };
                // Each line is an employee number and two yyyyMMdd dates. 2 to 3 March gives the
                // first employee two days, and 10 to 10 March gives the second employee one day.
                Import(screen, WriteFile("00000101" + "20260302" + "20260303", "00000102" + "20260310" + "20260310"));
            });

            // 2 + 1 = 3 days imported; the March queries per employee then find two rows and one
            // row.
            Assert.Equal(3, sap.resultImportEmployeeVacations);
            Assert.Equal(2, Parametro.appLogic.Logic.DbMethods.getEmployeeVacationsByPeriod(ids[0], new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)).Rows.Count);
            Assert.Single(Parametro.appLogic.Logic.DbMethods.getEmployeeVacationsByPeriod(ids[1], new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)).Rows.Cast<DataRow>());
        }

        [Fact]
        public void AngolaEmployeesImportAddsTheFilesEmployees()
        {
            // This screen is not worked through Import: the path is typed and simpleButtonRefresh
            // pressed, after which each employee must exist under the name given in the line's
            // second field.
            RunOperation("sapaoemployees", 14, (hub, screen) =>
            {
                Find<TextEdit>(screen, "textEditFilePath").Text = WriteFile("5001|Ana Lima|Ana|", "5002|Rui Costa|Rui|");
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
            });

            Assert.Equal("Ana Lima", Parametro.appLogic.Logic.DbMethods.GetEmployeeFromRHNumber("5001").Rows[0]["name"].ToString());
            Assert.Equal("Rui Costa", Parametro.appLogic.Logic.DbMethods.GetEmployeeFromRHNumber("5002").Rows[0]["name"].ToString());
        }

        [Fact]
        public void AngolaHierarchiesImportGivesTheDepartmentsEmployeesTheirSuperiors()
        {
            string[] ids = null;
            RunOperation("sapaohierarchies", 15, (hub, screen) =>
            {
                // Two departments coded D1 and D2, an employee in each and a third employee,
                // 00000103, with no department; the file's lines refer to departments by these
                // codes and to employees by these numbers.
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                string shop = db.addDepartment("", "Shop", "", "D2", "");
                ids = new[] { AddEmployee("00000101", sales), AddEmployee("00000102", shop), AddEmployee("00000103") };
                // D1's line names 00000103 alone, while D2's line names 00000103 and 00000101 and
                // refers to D1. The D1 employee's first superior row must be 00000103, and the D2
                // employee must have two superior rows.
                Find<TextEdit>(screen, "textEditFilePath").Text = WriteFile("D1|Sales|00000103||", "D2|Shop|00000103|00000101|D1");
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
            });

            Assert.Equal(ids[2], Parametro.appLogic.Logic.DbMethods.GetEmployeeSuperior(ids[0]).Rows[0]["idEmployeesSuperior"].ToString());
            Assert.Equal(2, Parametro.appLogic.Logic.DbMethods.GetEmployeeSuperior(ids[1]).Rows.Count);
        }

        [Fact]
        public void AngolaAbsencesExportWritesTheEmployeesAbsencesAndRefusesAnEmptyFileName()
        {
            // A new folder under the temp path, so the two exported files can be read by name and
            // the folder removed with its contents afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "sapao_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The expected texts come from the hub's MainForm, which exists only inside the work
            // delegate, so both arrays are carried out and compared after RunOperation returns.
            string[] messages = null, expected = null;
            RunOperation("sapaoabsences", 16, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31);
                // The popup tree closed: its employees are collected and their absences listed.
                PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                // Opening and closing the popup with nothing ticked, followed by DoEvents, lets
                // the messages queued by the close run before anything else is set.
                employees.ShowPopup();
                employees.ClosePopup();
                Application.DoEvents();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                // The expected order: the first click, with the folder set but no file name, gives
                // NoFilePath; the second click, after absences.txt is typed, gives
                // SAPExportSuccess.
                expected = new[] { hub.MainForm.GetLanguageMessage("NoFilePath"), hub.MainForm.GetLanguageMessage("SAPExportSuccess") };
                // Each click shows a modal box; without AnswerBoxes the box would block the UI
                // thread until the 120-second join gives up.
                messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
                Find<TextEdit>(screen, "textEditfileName").Text = "absences.txt";
                messages = messages.Concat(AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick())).ToArray();
                // One employee ticked in the popup tree: only that employee's absences are written.
                employees.ShowPopup();
                // The node is found by the name AddEmployee gives, "Employee " plus the number,
                // and Single requires exactly one such node in the popup's tree.
                Find<DevExpress.XtraTreeList.TreeList>(employees.PopupControl, "treeList1").GetNodeList().Single(n => "Employee 00000101".Equals(n["Name"])).Checked = true;
                employees.ClosePopup();
                Application.DoEvents();
                Find<TextEdit>(screen, "textEditfileName").Text = "ticked.txt";
                // This third box is answered but its text is not kept, so messages still holds
                // only the two texts compared below.
                AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
            }, () =>
            {
                // This setup runs on the test thread before FormMain is created, so the absences
                // already exist when the screen loads its employees.
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                // Single-day absences on 2 and 9 March, ending at 23:59, for two employees of D1.
                // The export is expected to write the dates as ddMMyyyy, 02032026 and 09032026.
                db.addEmployeeVacations(AddEmployee("00000101", sales), new DateTime(2026, 3, 2), new DateTime(2026, 3, 2, 23, 59, 0), 1, "", true, "", out _, true);
                db.addEmployeeVacations(AddEmployee("00000102", sales), new DateTime(2026, 3, 9), new DateTime(2026, 3, 9, 23, 59, 0), 1, "", true, "", out _, true);
            });

            Assert.Equal(expected, messages);
            string[] lines = File.ReadAllLines(Path.Combine(folder, "absences.txt"));
            string[] ticked = File.ReadAllLines(Path.Combine(folder, "ticked.txt"));
            // The folder is deleted before the asserts, so a failing assert does not leave it
            // behind.
            Directory.Delete(folder, true);
            // ticked.txt holds only the ticked employee's line, and absences.txt holds one line
            // per absence, each starting with the employee's eight-digit number.
            Assert.StartsWith("00000101", ticked.Single());
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("00000101", lines.Single(l => l.Contains("02032026")));
            Assert.StartsWith("00000102", lines.Single(l => l.Contains("09032026")));
        }

        [Fact]
        public void AngolaExtraHoursExportWritesTheEmployeesOvertime()
        {
            // Unlike the absences export, this screen takes the whole file path in
            // textEditFilePath, so the first click with an empty path gives NoFilePath and the
            // second click gives success.
            string file = Path.Combine(Path.GetTempPath(), "sapaoextra_" + Guid.NewGuid().ToString("N") + ".txt");
            string[] messages = null, expected = null;
            RunOperation("sapaoextrahours", 17, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31);
                PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                employees.ShowPopup();
                employees.ClosePopup();
                Application.DoEvents();
                expected = new[] { hub.MainForm.GetLanguageMessage("NoFilePath"), hub.MainForm.GetLanguageMessage("SAPExportSuccess") };
                messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());
                Find<TextEdit>(screen, "textEditFilePath").Text = file;
                messages = messages.Concat(AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick())).ToArray();
                // The screen built anew (the hub opened again) while the shared report set keeps its table.
                hub.CachedControls.Remove("SAPAOExportExtraHours");
                Assert.NotNull(hub.OpenOperation(17));
                // Built by the integration's name: its controls made and the SAP hub opened.
                using (SAPAOExportExtraHours byName = new SAPAOExportExtraHours("SAP")) Assert.NotEmpty(byName.Controls);
            }, () =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                string sales = db.addDepartment("", "Sales", "", "D1", "");
                // One overtime record each, 1.5 hours on 2 March and 2 hours on 9 March, for two
                // employees of D1, so two lines are expected.
                db.AddExtraHours(new DateTime(2026, 3, 2), "1.5", "", AddEmployee("00000101", sales), "", new DateTime(2026, 3, 2));
                db.AddExtraHours(new DateTime(2026, 3, 9), "2", "", AddEmployee("00000102", sales), "", new DateTime(2026, 3, 9));
            });

            Assert.Equal(expected, messages);
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal(2, lines.Length);
            // AddEmployee stores int.Parse("00000101") = 101 as the number. The export writes it
            // right-aligned in eight characters, "     101", followed by a pipe, the date 02032026
            // and another pipe.
            Assert.StartsWith("     101|02032026|", lines.Single(l => l.Contains("02032026")));
            Assert.StartsWith("     102|09032026|", lines.Single(l => l.Contains("09032026")));
        }

        /// <summary>
        /// Runs the action, answering the message boxes it shows from a timer inside their loop; gives back their texts.
        /// </summary>
        private static string[] AnswerBoxes(Action action)
        {
            // Texts are added from the Tick handler, which runs on this same UI thread, so the
            // list is never touched by two threads.
            var texts = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks through the message loop, and a modal message box runs
            // its own loop, so the handler still fires while PerformClick is blocked inside the
            // box.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, a) =>
                {
                    // The open forms are copied to a list before any of them is closed through its
                    // DialogResult.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // The message is read by reflection from the first non-public string field
                        // whose name contains "text" and whose value is neither null nor the box's
                        // title; First throws if no field qualifies.
                        texts.Add(box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                            .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text));
                        // Setting DialogResult on a modal form ends its ShowDialog loop, so the
                        // action that showed the box carries on.
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                // The action runs on the thread that started the timer; stopping the timer once
                // the action returns ends the inspection of forms.
                action();
                timer.Stop();
            }
            // Texts come back in the order the boxes were answered; with one box per click, that
            // is the order of the clicks.
            return texts.ToArray();
        }

        private static string AddEmployee(string rhNumber, string idDepartment = "")
        {
            // Calls AddOrUpdateEmployee by parameter name through LogicDatabase.Call. The number
            // is the parsed rhNumber, so "00000101" becomes 101, while PrimaveraCode keeps the
            // eight-digit text. The tests use the returned string as the employee's id.
            return (string)LogicDatabase.Call(Parametro.appLogic.Logic.DbMethods, "AddOrUpdateEmployee", ("number", int.Parse(rhNumber)), ("name", "Employee " + rhNumber),
                ("enable", true), ("insert", true), ("PrimaveraCode", rhNumber), ("idDepartment", idDepartment));
        }

        private static string WriteFile(params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "sap_" + Guid.NewGuid().ToString("N") + ".txt");
            // Lines are joined with CRLF and the last line is ended as well, in ISO-8859-1; each
            // call writes a new Guid-named file in the temp folder.
            File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n", System.Text.Encoding.GetEncoding("iso-8859-1"));
            return file;
        }

        /// <summary>
        /// An import screen as the user works it: the file's path typed, the preview refreshed, Import clicked.
        /// </summary>
        private static void Import(Control screen, string file)
        {
            Find<TextEdit>(screen, "textEditFilePath").Text = file;
            // The screen is repainted between typing the path and clicking.
            screen.Refresh();
            // The import is started through the button named simpleButtonExport; DoEvents then
            // runs the queued messages before the work delegate goes on.
            Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            Application.DoEvents();
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Searches every descendant of screen; Single throws if no control, or more than one
            // control, of type T has that name, so a renamed or repeated control fails the test
            // here.
            return screen.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>
        /// Past the licence gate, FormMain opens the import/export screen, the SAP hub and the operation
        /// of the given index; the work runs on the UI thread.
        /// </summary>
        private void RunOperation(string database, int operation, Action<Integration_SAP, Control> work, Action setup = null)
        {
            // Registration must still be required, the state these tests open FormMain in.
            Assert.True(Licence.NeedToRegister());
            // GetUninitializedObject creates AppParameters, and below Parametro, without running a
            // constructor, so only the fields set here have values.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // Each test passes its own name to NewDatabaseName, so its rows go to its own
            // database.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(database)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            // LoadParametro must succeed on that database before the user is set and setup runs.
            Assert.True(Parametro.LoadParametro());
            // The user FormLogin leaves logged in.
            Parametro.appLogic.Logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            // setup runs on the test thread after the logic and the user exist and before FormMain
            // is created, so the rows it adds are present when the screens load.
            setup?.Invoke();

            Exception error = null;
            // The form and everything it opens are created, used and closed on this thread; work
            // receives the hub and the screen that OpenOperation returns.
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        ImportExport importExport = (ImportExport)form.OpenScreen(ListMenus.ImportExport);
                        Integration_SAP sap = (Integration_SAP)importExport.OpenIntegration("Integration_SAP");
                        work(sap, sap.OpenOperation(operation));
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    // Any exception, including a failed Assert inside work, is stored instead of
                    // ending the thread unhandled, and is rethrown on the test thread below.
                    error = e;
                }
            });
            // A background thread that is stuck on a dialog does not keep the test process alive.
            ui.IsBackground = true;
            // Windows Forms and DevExpress controls need a single-threaded apartment, which must
            // be set before Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join returns false after 120 seconds, failing the test instead of hanging it.
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "the SAP operation is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("the SAP operation failed", error);
            }
        }
    }
}
