/*
 * Tests the back office's payroll and ERP integrations by opening FormMain's import/export screen
 * on a UI thread and driving controls as a user does. Start builds the application parameters and
 * logic on a new database and sets _connectionString. Sql and Table then seed and query that same
 * database. OnIntegration opens the chosen integration, runs a test's actions on it and collects
 * the text of every message box it answers. Tests assert on those texts, on rows written to the
 * database, or on the lines of files the screen writes into a temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back office's payroll/ERP integrations (010) in the import/export screen, begun behind the
    /// licence gate as FormMainTests does: each opened from FormMain as a user opens it.
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeIntegrationsTests
    {
        /// <summary>
        /// Fixture shared through the "SqlServer" collection; it supplies the server's port,
        /// password and per-test connection strings.
        /// </summary>
        private readonly SqlServerFixture _sql;
        /// <summary>
        /// Set by Start; Sql, Table and the connection tests read it, so Start must run before any
        /// of them.
        /// </summary>
        private string _connectionString;

        public BackOfficeIntegrationsTests(SqlServerFixture sql)
        {
            _sql = sql;
        }

        [Fact]
        public void GiafImportsTheEmployeesOfTheFolder()
        {
            Parametro p = Start("giafimport");
            string folder = Path.Combine(Path.GetTempPath(), "giaf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Two semicolon-separated employees written in ISO-8859-1, with their RH numbers G-601
            // and G-602 in the first field.
            File.WriteAllText(Path.Combine(folder, "funcionarios.txt"),
                "G-601;Ana Giaf;A;20240101;20240102;20991231;P1;Dir;Department;Sector\r\nG-602;Rui Giaf;A;20240101;20240301;20991231;P1;Dir;Department;Sector\r\n",
                System.Text.Encoding.GetEncoding("iso-8859-1"));

            // Operation 1 picks the import. Refresh reads the folder, and Export writes its
            // employees to the database.
            List<string> messages = OnIntegration(p, "Integration_GIAF", 1, screen =>
            {
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            // Matches on rhEmployeeNumber and skips soft-deleted rows, so only the two imported,
            // live employees count.
            DataTable rows = Table("SELECT name FROM Employees WHERE rhEmployeeNumber IN ('G-601', 'G-602') AND deletedAt IS NULL ORDER BY rhEmployeeNumber");
            Assert.Equal(new[] { "Ana Giaf", "Rui Giaf" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        [Fact]
        public void GiafExportWritesTheVacationsOfTheCheckedEmployees()
        {
            Parametro p = Start("giafexport");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Giaf Norte', GETDATE())", idDepartment);
            foreach (int number in new[] { 701, 702 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idVacation = Guid.NewGuid().ToString();
                // The RH number is set to the employee number, and the expected file lines begin
                // with it.
                Sql("INSERT INTO Employees (idEmployees, number, name, rhEmployeeNumber, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Giaf " + number + "', '" + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                Sql("INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, comments, approved, approvedBySuperior, createdAt) VALUES (@id, @p1, @p1, 1, '', 1, 1, GETDATE())", idVacation, yesterday);
                Sql("INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idVacation);
            }
            string folder = Path.Combine(Path.GetTempPath(), "giaf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // Operation 2 picks the export of vacations.
            List<string> messages = OnIntegration(p, "Integration_GIAF", 2, screen =>
            {
                TreeList tree = Find<TreeList>(screen, "treeList1");
                // The department is a top-level node here. It and each of its employee nodes are
                // checked through CheckState.
                TreeListNode root = tree.Nodes.Cast<TreeListNode>().Single(n => n.GetValue("Name").ToString() == "Giaf Norte");
                root.CheckState = CheckState.Checked;
                foreach (TreeListNode employee in root.Nodes) employee.CheckState = CheckState.Checked;
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            Assert.Equal(2, lines.Length);
            // Each line starts with the employee number right-aligned in six characters, then F,
            // then yesterday as yyyyMMdd; the rest of the line is not checked.
            Assert.StartsWith("   701F" + yesterday.ToString("yyyyMMdd"), lines[0]);
            Assert.StartsWith("   702F" + yesterday.ToString("yyyyMMdd"), lines[1]);
        }

        [Fact]
        public void GiafImportWithoutAFolderIsRefused()
        {
            Parametro p = Start("giafnofolder");
            // Counted before and after, so the test shows the refused export added no employee.
            int before = Table("SELECT idEmployees FROM Employees").Rows.Count;

            // Export is pressed without entering a folder.
            List<string> messages = OnIntegration(p, "Integration_GIAF", 1, screen => Find<SimpleButton>(screen, "simpleButtonExport").PerformClick());

            // The one message is the two resource texts joined by a space.
            Assert.Equal(new[] { FormMain.resources.GetString("notSelect") + " " + FormMain.resources.GetString("file") }, messages);
            Assert.Equal(before, Table("SELECT idEmployees FROM Employees").Rows.Count);
        }

        [Fact]
        public void GiafOperationClosedOpensAgain()
        {
            Parametro p = Start("giafreopen");
            bool titleAfterClose = false, shownAgain = false;

            OnIntegration(p, "Integration_GIAF", 1, giaf =>
            {
                LookUpEdit operations = Find<LookUpEdit>(giaf, "lookUpEditOperations");
                // Close is expected to set the operation list back to 0 and dispose the
                // operation's controls.
                Find<SimpleButton>(giaf, "simpleButtonClose").PerformClick();
                titleAfterClose = operations.EditValue.ToString() == "0";
                operations.EditValue = 1;
                // Setting the operation to 1 again must build a new textEditFilePath. Disposed
                // leftovers are ignored, as Find also does.
                shownAgain = giaf.Controls.Find("textEditFilePath", true).Any(c => !c.IsDisposed);
            });

            Assert.True(titleAfterClose);
            Assert.True(shownAgain);
        }

        [Fact]
        public void CalvafenWritesTheTaskPointsOfTheCheckedDepartment()
        {
            Parametro p = Start("calvafen");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idDevice = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Calvafen Sul', GETDATE())", idDepartment);
            Sql("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@id, 'Obra', 31, GETDATE())", idDevice);
            // The task's code 77 matches the workCode '77' of the points below, and the expected
            // lines end with it.
            Sql("INSERT INTO TaskManagement (idTaskManagement, name, code, createdAt) VALUES (@id, 'Pintura', 77, GETDATE())", Guid.NewGuid().ToString());
            foreach (int number in new[] { 801, 802 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Calvafen " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Both points fall at 08:30 yesterday. The expected 510 equals 8 × 60 + 30, the
                // minutes from midnight to that time.
                Sql("INSERT INTO Moviments (idMoviments, idEmployee, date, device, movimentType, workCode, isTimeMoviment, ignored, exported, approved, approvedBySuperior, createdAt) " +
                    "VALUES (NEWID(), @id, @p1, '" + idDevice + "', '84d060d0-e5a8-45f9-b867-5f3553d9418c', '77', 1, 0, 0, 1, 1, GETDATE())", idEmployee, yesterday.AddHours(8).AddMinutes(30));
            }
            string folder = Path.Combine(Path.GetTempPath(), "calvafen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string emptyFolder = folder + "_empty";
            Directory.CreateDirectory(emptyFolder);

            List<string> messages = OnIntegration(p, "Integration_Calvafen", 0, screen =>
            {
                // A culture whose date separator is not '/'.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                // Under de-DE the date separator is '.', yet the expected lines use yyyy/MM/dd
                // written with the invariant culture's '/'.
                TreeList tree = Find<TreeList>(screen, "treeList1");
                TreeListNode root = tree.Nodes.Cast<TreeListNode>().Single(n => n.GetValue("Name").ToString() == "Calvafen Sul");
                root.CheckState = CheckState.Checked;
                foreach (TreeListNode employee in root.Nodes) employee.CheckState = CheckState.Checked;
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
                // A week earlier has no points: its file writes none of yesterday's.
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday.AddDays(-7);
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday.AddDays(-7);
                Find<TextEdit>(screen, "textEditFilePath").Text = emptyFolder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            string[] emptyFiles = Directory.GetFiles(emptyFolder);
            string[] emptyLines = emptyFiles.SelectMany(File.ReadAllLines).ToArray();
            Directory.Delete(folder, true);
            Directory.Delete(emptyFolder, true);

            Assert.Empty(messages);
            // The empty period still writes a file, but with no lines.
            Assert.Single(emptyFiles);
            Assert.Empty(emptyLines);
            string day = yesterday.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal(new[] { "801|" + day + "|510|1|77", "802|" + day + "|510|1|77" }, lines);
        }

        [Fact]
        public void DrarilinWritesTheMovementsOfTheCheckedEmployees()
        {
            Parametro p = Start("drarilin");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idDevice = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Drarilin Este', GETDATE())", idDepartment);
            Sql("INSERT INTO Devices (idDevices, name, number, createdAt) VALUES (@id, 'Porta', 5, GETDATE())", idDevice);
            // Each tuple holds the employee number, the movement type's id and the hour of the
            // movement.
            foreach (var move in new[] { Tuple.Create(901, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", 8), Tuple.Create(902, "15fdeb65-f005-4af2-bce3-b65007b2044a", 17) })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + move.Item1 + ", 'Drarilin " + move.Item1 + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                Sql("INSERT INTO Moviments (idMoviments, idEmployee, date, device, movimentType, workCode, isTimeMoviment, ignored, exported, approved, approvedBySuperior, createdAt) " +
                    "VALUES (NEWID(), @id, @p1, '" + idDevice + "', '" + move.Item2 + "', '0', 1, 0, 0, 1, 1, GETDATE())", idEmployee, yesterday.AddHours(move.Item3));
            }
            string folder = Path.Combine(Path.GetTempPath(), "drarilin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "Integration_Drarilin", 0, screen =>
            {
                // Here the departments sit under the tree's top node, so the department is looked
                // up among Nodes[0]'s children and checked with Checked.
                TreeListNode department = Find<TreeList>(screen, "treeList1").Nodes[0].Nodes.Cast<TreeListNode>().Single(n => n.GetValue("Name").ToString() == "Drarilin Este");
                department.Checked = true;
                foreach (TreeListNode employee in department.Nodes) employee.Checked = true;
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            string day = yesterday.ToString("yyMMdd");
            // Each line has a fixed prefix, a two-character code that differs between the two
            // movement types, the date as yyMMdd and the time as HHmmss. The 08:00 and 17:00 seeds
            // therefore give 080000 and 170000.
            Assert.Equal(new[] { "500000000000000000000000" + "45" + day + "080000", "500000000000000000000000" + "53" + day + "170000" }, lines);
        }

        [Fact]
        public void NorreRelConnectListsTheDatabasesAndTheChosenOneAnswers()
        {
            Parametro p = Start("norrerel");
            // The name of this test's database; it must appear in the list the connect button
            // loads.
            string database = new SqlConnectionStringBuilder(_connectionString).InitialCatalog;
            DataTable databases = null;

            List<string> messages = OnIntegration(p, "Integration_NorreRel", 0, screen =>
            {
                Find<TextEdit>(screen, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(screen, "textEditLogin").Text = "sa";
                Find<TextEdit>(screen, "textEditPassword").Text = _sql.Password;
                Find<SimpleButton>(screen, "simpleButtonDBConnect").PerformClick();
                // Read right after connecting; its "name" column holds the server's database
                // names.
                databases = (DataTable)Find<LookUpEdit>(screen, "lookUpEditDbNames").Properties.DataSource;
                Find<LookUpEdit>(screen, "lookUpEditDbNames").EditValue = database;
                Find<SimpleButton>(screen, "simpleButtonTestDBConnection").PerformClick();
            });

            Assert.Equal(new[] { FormMain.resources.GetString("DatabaseConnectionEstablishedSuccessfully") }, messages);
            Assert.Contains(database, databases.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
        }

        [Fact]
        public void NorreRelConnectWithAWrongPasswordIsRefused()
        {
            Parametro p = Start("norrerelbad");

            List<string> messages = OnIntegration(p, "Integration_NorreRel", 0, screen =>
            {
                Find<TextEdit>(screen, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(screen, "textEditLogin").Text = "sa";
                // Only the password differs from the successful case, and the expected message is
                // CheckTheDatabaseConnection.
                Find<TextEdit>(screen, "textEditPassword").Text = _sql.Password + "-wrong";
                Find<SimpleButton>(screen, "simpleButtonDBConnect").PerformClick();
            });

            Assert.Equal(new[] { FormMain.resources.GetString("CheckTheDatabaseConnection") }, messages);
        }

        [Fact]
        public void PhcTestConnectionReachesThePhcDatabase()
        {
            Parametro p = Start("phc");
            // The PHC screen is pointed at this test's own database, and the connection test must
            // succeed against it.
            string database = new SqlConnectionStringBuilder(_connectionString).InitialCatalog;

            List<string> messages = OnIntegration(p, "Integration_PHC", 0, screen =>
            {
                Find<TextEdit>(screen, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(screen, "textEditLogin").Text = "sa";
                Find<TextEdit>(screen, "textEditPassword").Text = _sql.Password;
                Find<TextEdit>(screen, "textEditDataBase").Text = database;
                Find<SimpleButton>(screen, "simpleButtonTestDBConnection").PerformClick();
            });

            Assert.Equal(new[] { FormMain.resources.GetString("DatabaseConnectionEstablishedSuccessfully") }, messages);
        }

        /// <summary>
        /// Where Startup.Main goes on once past its licence window and the login: the logic on a new database.
        /// </summary>
        private Parametro Start(string database)
        {
            // The tests run without a licence, and this asserts that is so before the licence-free
            // path below is taken.
            Assert.True(time.track.framework.Licence.NeedToRegister());
            // Created without running any constructor, so only the three values set below hold
            // anything.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // Also built without a constructor; it is returned for FormMain, while the parameters
            // and logic sit in Parametro's static fields.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // A new database named from the test's name, so each test starts from its own data.
            _connectionString = _sql.ConnectionString(_sql.NewDatabaseName(database));
            // The logic runs on that database, with pictures under the test output's Images folder
            // and "PT" passed as the last argument.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _connectionString, false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());
            // The user the login sets.
            Parametro.appLogic.Logic.Parameters.UserAutentication = new AutUser("", "boss", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);
            return p;
        }

        /// <summary>
        /// FormMain's import/export screen, one of its integrations, the operation chosen in its list
        /// (0: none); returns the texts of the message boxes shown (each answered OK).
        /// </summary>
        private static List<string> OnIntegration(Parametro p, string integration, int operation, Action<Control> act)
        {
            // Filled on the UI thread and read only after Join returns.
            List<string> messages = new List<string>();
            Exception error = null;
            // Windows Forms needs its own thread in the STA apartment; the test thread waits on
            // it.
            Thread ui = new Thread(() =>
            {
                // A Windows Forms timer ticks on the UI thread, so it still runs while a modal
                // message box runs its own loop.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, a) =>
                {
                    // Open forms are copied with ToList because answering a box closes it and
                    // changes the collection. Boxes are found by their type name MessageBoxForm.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add(BoxText(box));
                        // Setting DialogResult ends the modal box, as if the user had pressed OK.
                        box.DialogResult = DialogResult.OK;
                    }
                };
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        // The import/export screen is opened from the menu, and then the
                        // integration is opened by name.
                        ImportExport importExport = (ImportExport)form.OpenScreen(ListMenus.ImportExport);
                        Control shown = importExport.OpenIntegration(integration);
                        // Operation 0 means none, so the list is left alone; any other value
                        // selects that operation.
                        if (operation != 0) Find<LookUpEdit>(shown, "lookUpEditOperations").EditValue = operation;
                        // Lets the screen handle pending messages before the timer starts and the
                        // test acts.
                        Application.DoEvents();
                        // Started just before the action, so only boxes shown during it are
                        // recorded.
                        timer.Start();
                        act(shown);
                        timer.Stop();
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    // Kept and rethrown on the test thread; xUnit would not see an exception left
                    // on this thread.
                    error = e;
                }
                finally
                {
                    timer.Dispose();
                }
            });
            // A background thread that hangs does not keep the test process alive.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Fails after 120 seconds, for example when a window waits that the timer does not
            // answer.
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), integration + " is waiting");
            if (error != null)
            {
                // Wraps the UI thread's exception with the integration's name as the inner cause.
                throw new Exception(integration + " failed", error);
            }
            return messages;
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Searches all nested controls and takes the first one not disposed, skipping controls
            // left by a closed operation. First throws when no such control exists.
            return screen.Controls.Find(name, true).OfType<T>().First(c => !c.IsDisposed);
        }

        private static string BoxText(Form box)
        {
            // Reads the box's private string fields whose names contain "text". It returns the
            // first non-null one that differs from the caption, or "" when there is none.
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).FirstOrDefault(t => t != null && t != box.Text) ?? "";
        }

        private void Sql(string sql, string id, object p1 = null)
        {
            using (SqlConnection c = new SqlConnection(_connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, c))
            {
                // Every statement binds @id; @p1 is bound only when a value is given.
                cmd.Parameters.AddWithValue("@id", id);
                if (p1 != null) cmd.Parameters.AddWithValue("@p1", p1);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private DataTable Table(string sql)
        {
            DataTable t = new DataTable();
            // The adapter opens and closes its own connection to the test's database.
            using (SqlDataAdapter a = new SqlDataAdapter(sql, _connectionString))
            {
                a.Fill(t);
            }
            return t;
        }
    }
}
