/*
 * Drives the back office's device screens end to end. Each test builds a new database through
 * Start and seeds it with employees and terminals. OnScreen then logs in, opens one FormMain menu
 * entry on its own STA thread and runs the test's steps on that screen's controls. Simulated
 * terminals live as files in a per-instance temporary folder: the constructor publishes its path
 * through an environment variable and Dispose clears and removes it, while Terminals.Declare,
 * Update and Read seed and inspect the terminals. Message boxes are answered OK and their texts
 * returned, so each test checks both what was shown and what reached the database or a terminal.
 * Start has to run before OnScreen, because it fills the static Parametro state that the login and
 * FormMain read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DeviceConnections;
using DevExpress.XtraEditors;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The back office's device screens (010) as FormMain opens them from its menu, begun past the
    /// licence gate and the login as FormMainTests begins, on a database of the SQL Server stand-in
    /// and terminals simulated in a folder of their own (DEVICE_SIMULATOR_DIR).
    /// </summary>
    [Collection("SqlServer")]
    public partial class BackOfficeDevicesTests : IDisposable
    {
        /// <summary>
        /// Device type id of the terminals these tests register, both through addDevices and
        /// through the model picker of the edit screen.
        /// </summary>
        private const string ZkBio = "bf77c7a5-301c-41d2-bd5f-1ffae2229e33";
        private readonly SqlServerFixture _sql;
        private readonly string _folder;
        /// <summary>
        /// Connection string of the database Start creates; Moviments queries it directly, so it is
        /// null until Start has run.
        /// </summary>
        private string _database;

        public BackOfficeDevicesTests(SqlServerFixture sql)
        {
            _sql = sql;
            // xUnit creates a new instance for each test, so each test gets its own folder and
            // terminal files never carry over between tests.
            _folder = Path.Combine(Path.GetTempPath(), "terminals-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            // The variable is process-wide. The Collection attribute keeps tests of this
            // collection from running at the same time, so only one of them points it at its
            // folder at once.
            Environment.SetEnvironmentVariable(Terminals.FolderVariable, _folder);
        }

        public void Dispose()
        {
            // Cleared before the folder goes, so nothing started afterwards resolves terminals to
            // a removed directory.
            Environment.SetEnvironmentVariable(Terminals.FolderVariable, null);
            // A connection's poll under way may still lock a terminal's file there, as in DeviceToolTests.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// What Startup.Main sets up past its licence window and the login, on a new database.
        /// </summary>
        private Parametro Start(string prefix)
        {
            // Unlicensed, Main stops at the licence window: what follows is what it runs past it.
            Assert.True(Licence.NeedToRegister());
            // GetUninitializedObject builds the object without running its constructor, so only
            // the three fields set below hold values.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            // Made the same way and handed to FormMain; the shared state travels through
            // Parametro's static appParameters and appLogic.
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // NewDatabaseName gives each test a database of its own from the prefix, so rows never
            // leak between tests.
            _database = _sql.ConnectionString(_sql.NewDatabaseName(prefix));
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _database, false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Creates the login "ana" / "S3gredo!" that OnScreen types into FormLogin; the two
            // must stay equal or the login assertion fails.
            string idUser = db.addUsers("Ana Gestora", "ana@example.com", "ana", "S3gredo!", true, "", "", "", true, false, true, false, true, true, true, true, true, true, false);
            // A return of 0 is taken as the role being granted.
            Assert.Equal(0, db.addUserRoles(idUser, "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d"));
            return p;
        }

        /// <summary>
        /// Opens the screen of a menu entry in FormMain and runs the user's steps on it; the message
        /// boxes the screen shows are answered OK and their texts returned.
        /// </summary>
        private static List<string> OnScreen(Parametro p, ListMenus menu, Action<Control, Func<Func<bool>, bool>> steps)
        {
            // Filled by the timer on the window thread and read only after Join, which orders
            // those writes before this thread's read.
            List<string> messages = new List<string>();
            // Whatever the window thread throws is kept here and rethrown after Join, so it fails
            // this test instead of ending on another thread.
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                // The screens' background workers report back through Mono's WindowsFormsSynchronizationContext,
                // which posts to one control made on the first window thread of the process (gone once its
                // test ended): that control is made again on this window thread.
                new WindowsFormsSynchronizationContext().Dispose();
                // Private static field read by reflection; when it is absent, GetField returns
                // null and the replacement control is skipped.
                FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                if (invokeControl != null)
                {
                    Control control = new Control();
                    control.CreateControl();
                    invokeControl.SetValue(null, control);
                }
                // A Windows Forms timer only ticks while this thread pumps messages: in DoEvents,
                // in until's loop, or in a modal box's own loop. Every 200 ms it closes whatever
                // boxes are open.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, a) =>
                {
                    // ToList takes a snapshot, because setting DialogResult closes a modal box and
                    // changes OpenForms while the loop is still going.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // The text is read before the box is closed.
                        messages.Add(BoxText(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                try
                {
                    // The login, as Main shows it before the main window.
                    using (time.track.FormLogin login = new time.track.FormLogin())
                    {
                        // Shown so its controls exist; Controls.Find with searchAllChildren
                        // reaches the nested editors by name.
                        login.Show();
                        login.Controls.Find("textEditLogin", true)[0].Text = "ana";
                        login.Controls.Find("textEditPassword", true)[0].Text = "S3gredo!";
                        ((Button)login.Controls.Find("simpleButtonOk", true)[0]).PerformClick();
                        // DoEvents lets the click's handling finish before the user check below.
                        Application.DoEvents();
                    }
                    Assert.NotNull(Parametro.appLogic.Logic.Parameters.UserAutentication);
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        // The timer starts only once the main window is up, so boxes the login
                        // might show are not answered by it.
                        timer.Start();
                        Application.DoEvents();
                        // Menu nodes are keyed by the enum member's name; a null node means the
                        // logged-in user's menu lacks the entry.
                        Assert.NotNull(form.treeViewMenu.Nodes[menu.ToString()]);
                        Control screen = form.OpenScreen(menu);
                        Assert.NotNull(screen);
                        Application.DoEvents();
                        // Waits, the window answering, until a condition holds (the screen's workers run apart).
                        Func<Func<bool>, bool> until = done =>
                        {
                            // Checks every 20 ms, pumping messages in between, for at most 30
                            // seconds. The final done() counts a condition met right at the
                            // deadline. A condition already true returns at once, without pumping.
                            DateTime end = DateTime.Now.AddSeconds(30);
                            while (!done() && DateTime.Now < end)
                            {
                                Application.DoEvents();
                                Thread.Sleep(20);
                            }
                            return done();
                        };
                        // The steps run on this window thread, so they may read and set the
                        // screen's controls directly.
                        steps(screen, until);
                        // Stopped before closing, so no tick runs against forms being torn down.
                        timer.Stop();
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    // Disposed in finally, so the timer is released even when a step throws.
                    timer.Dispose();
                }
            });
            // A background thread does not keep the test process alive if the window hangs past
            // the Join timeout.
            ui.IsBackground = true;
            // Windows Forms needs a single-threaded apartment for its windows and COM-based
            // controls.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The 120-second limit covers the login, opening the screen and the steps, each of
            // whose until waits may take up to 30 seconds.
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "FormMain is waiting");
            if (error != null)
            {
                // The window thread's exception becomes the inner exception, so its stack trace
                // stays visible.
                throw new Exception("The screen failed", error);
            }
            return messages;
        }

        /// <summary>
        /// Returns the first non-null private string field whose name contains "text" and whose
        /// value differs from the caption (box.Text); that value is taken as the message body.
        /// First throws when no field matches.
        /// </summary>
        private static string BoxText(Form box)
        {
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) && f.Name.IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(f => (string)f.GetValue(box)).First(t => t != null && t != box.Text);
        }

        /// <summary>
        /// The dates of an employee's movements in the database.
        /// </summary>
        private DateTime[] Moviments(string idEmployee)
        {
            // Reads the table straight through SqlClient rather than through the data layer. Rows
            // with deletedAt set are left out, and the date order makes array comparisons
            // order-sensitive.
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(_database))
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("SELECT date FROM Moviments WHERE idEmployee = @id AND deletedAt IS NULL ORDER BY date", connection))
            {
                command.Parameters.AddWithValue("@id", idEmployee);
                connection.Open();
                DataTable table = new DataTable();
                table.Load(command.ExecuteReader());
                return table.Rows.Cast<DataRow>().Select(r => (DateTime)r["date"]).ToArray();
            }
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Single throws when the name matches no control or more than one, so a renamed or
            // duplicated control fails the test at this point.
            return (T)screen.Controls.Find(name, true).Single();
        }

        private static string AddTerminal(DataLayer.DataLayer db, string name, int port)
        {
            // Declares the simulated terminal that the device row below points to through the same
            // IP address and port.
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Name = name, Ip = "127.0.0.1", Port = port });
            // The device number comes from the port: 4370 gives 1 and 4371 gives 2, which is the
            // "1" DevicesEmployees picks as its first terminal. The string returned is the new
            // device's id.
            return (string)Call(db, "addDevices", ("name", name), ("ethernet", true), ("ipAddress", "127.0.0.1"), ("port", port), ("type", ZkBio), ("enable", true), ("number", port - 4369), ("isTimeDevice", true), ("isAccessDevice", true));
        }

        [Fact]
        public void DevicesMovementsReadsTheTerminalsPunchesIntoTheMovements()
        {
            Parametro p = Start("devlogs");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Employee number 5 is the User of the terminal's punches below, which ties both
            // punches to Ana.
            string idEmployee = (string)Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            string idDevice = AddTerminal(db, "Entrada", 4370);
            // Two punches two days back, at 8:00 (InOutMode 0) and 17:00 (InOutMode 1).
            DateTime day = DateTime.Today.AddDays(-2);
            Terminals.Update("127.0.0.1", 4370, t =>
            {
                t.Logs.Add(new TerminalLog { User = 5, Date = day.AddHours(8), InOutMode = 0 });
                t.Logs.Add(new TerminalLog { User = 5, Date = day.AddHours(17), InOutMode = 1 });
                return true;
            });

            DataTable read = null, stored = null;
            List<string> messages = OnScreen(p, ListMenus.DevicesMovements, (screen, until) =>
            {
                Assert.IsType<DeviceLogsSynchronize>(screen);
                // The lookup is keyed by Guid, so the id string returned by AddTerminal is
                // converted.
                Find<LookUpEdit>(screen, "lookUpEditDevices").EditValue = new Guid(idDevice);
                SimpleButton synchronize = Find<SimpleButton>(screen, "simpleButtonSynchronize");
                // The device chosen, the screen reads what the database holds of it first.
                Assert.True(until(() => synchronize.Enabled), "the device's stored movements read");
                synchronize.PerformClick();
                DevExpress.XtraGrid.GridControl imported = Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlImportedMovs");
                // Waits until the imported grid holds a DataTable of exactly two rows, each with
                // "imported" equal to true; true.Equals is false for DBNull or any other value.
                Assert.True(until(() => imported.DataSource is DataTable && ((DataTable)imported.DataSource).Rows.Count == 2 && ((DataTable)imported.DataSource).Rows.Cast<DataRow>().All(r => true.Equals(r["imported"]))));
                // Both tables are kept for the assertions made on the test thread after the window
                // closes.
                read = (DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlNewMovs").DataSource;
                stored = (DataTable)imported.DataSource;
            });

            Assert.Empty(messages);
            // Only the punches not imported stay listed: none.
            Assert.Empty(read.Rows);
            // The grid's dwDate column has to carry the two punch times, in order.
            Assert.Equal(new[] { day.AddHours(8), day.AddHours(17) }, stored.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["dwDate"])).ToArray());
            Assert.Equal(new[] { day.AddHours(8), day.AddHours(17) }, Moviments(idEmployee));
        }

        [Fact]
        public void DevicesMovementsSaysATerminalThatDoesNotAnswerAndStoresNothing()
        {
            Parametro p = Start("devlogsoff");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // No terminal is declared for port 4380, so nothing answers this device, numbered 9.
            string idDevice = (string)Call(db, "addDevices", ("name", "Cais"), ("ethernet", true), ("ipAddress", "127.0.0.1"), ("port", 4380), ("type", ZkBio), ("enable", true), ("number", 9), ("isTimeDevice", true));

            List<string> messages = OnScreen(p, ListMenus.DevicesMovements, (screen, until) =>
            {
                Find<LookUpEdit>(screen, "lookUpEditDevices").EditValue = new Guid(idDevice);
                SimpleButton synchronize = Find<SimpleButton>(screen, "simpleButtonSynchronize");
                Assert.True(until(() => synchronize.Enabled));
                synchronize.PerformClick();
                // Waits for the button to come back after the failed read; meanwhile the timer
                // answers the error box and records its text.
                Assert.True(until(() => synchronize.Enabled));
            });

            // Exactly one box: the device's name, a colon and a space, then the localized
            // connection error.
            Assert.Equal(new[] { "Cais: " + time.track.logic.Resources.Localization.Resx.ErrorDeviceConnection }, messages.ToArray());
            Assert.Empty(db.GetMovimentsFromDevice(idDevice, false, false, DateTime.Now, DateTime.Now).Rows);
        }

        [Fact]
        public void SearchAndEditDevicesAddsTwoTerminalsEditsOneAndReadsItAndRefusesANamelessOne()
        {
            Parametro p = Start("devinfo");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Entrada carries a firmware version and two users, which the terminal read at the end
            // has to report as "2" and "Ver 6.60"; Saida is bare.
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Name = "Entrada", Ip = "127.0.0.1", Port = 4370, Version = "Ver 6.60",
                Users = new List<TerminalUser> { new TerminalUser { Number = 5, Name = "Ana" }, new TerminalUser { Number = 6, Name = "Rui" } } });
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Name = "Saida", Ip = "127.0.0.1", Port = 4371 });

            string users = null, version = null;
            List<string> messages = OnScreen(p, ListMenus.SearchAndEditDevices, (screen, until) =>
            {
                Assert.IsType<DevicesInfo>(screen);
                // Adds one device through the form: Add, then name, location, model, address, port
                // and number, then Save.
                Action<string, string, int, int> add = (name, location, port, number) =>
                {
                    Find<SimpleButton>(screen, "simpleButtonAddDevice").PerformClick();
                    Find<TextEdit>(screen, "textEditDeviceName").Text = name;
                    Find<TextEdit>(screen, "textEditDeviceLocation").Text = location;
                    Find<GridLookUpEdit>(screen, "gridLookUpEditModel").EditValue = ZkBio;
                    Find<TextEdit>(screen, "textEditIpAddress").Text = "127.0.0.1";
                    Find<TextEdit>(screen, "textEditEthernetPort").Text = port.ToString();
                    Find<TextEdit>(screen, "textEditDevNumber").Text = number.ToString();
                    Find<SimpleButton>(screen, "simpleButtonDevOptionsSave").PerformClick();
                };
                add("Entrada", "Porta", 4370, 1);
                add("Saida", "Cais", 4371, 2);
                // A terminal without a name is refused.
                add("", "Armazem", 4372, 3);
                Assert.True(until(() => true));

                // The first one edited: its place changes; then read from the terminal itself.
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControl1").MainView;
                // Single finds exactly one grid row named Entrada; focusing it loads its fields
                // into the editors, which is why its location reads "Porta".
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => view.GetDataRow(i)["name"].ToString() == "Entrada");
                Assert.Equal("Porta", Find<TextEdit>(screen, "textEditDeviceLocation").Text);
                Find<TextEdit>(screen, "textEditDeviceLocation").Text = "Portaria";
                Find<SimpleButton>(screen, "simpleButtonDevOptionsSave").PerformClick();
                DevExpress.XtraTab.XtraTabControl tabs = Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControlDevicesInfo");
                // TabPages[2] is the third page; DoEvents lets the page change be handled before
                // Read is clicked.
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)tabs.TabPages[2];
                Application.DoEvents();
                Find<SimpleButton>(screen, "simpleButtonDevOptionsRead").PerformClick();
                users = Find<LabelControl>(screen, "labelControlUserCount").Text;
                version = Find<LabelControl>(screen, "labelControlFirmwareVersion").Text;
            });

            // Only the nameless device gives a box, so exactly one message is expected.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNameField }, messages.ToArray());
            // The terminals of the database (beside the software's own device of the scripts)
            DataTable devices = db.getAllDevices();
            // Each remaining device becomes "name location port" and the list is sorted, so row
            // order does not matter; Entrada's location shows the edit was saved.
            Assert.Equal(new[] { "Entrada Portaria 4370", "Saida Cais 4371" }, devices.Rows.Cast<DataRow>().Where(r => r["idDevices"].ToString() != "1b427d1e-48e0-43b4-b960-30020af78eaa").Select(r => r["name"] + " " + r["location"] + " " + r["port"]).OrderBy(t => t).ToArray());
            Assert.Equal("2", users);
            Assert.Equal("Ver 6.60", version);
        }

        [Fact]
        public void DevicesEmployeesSendsADepartmentsTwoEmployeesToATerminal()
        {
            Parametro p = Start("devusers");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Ana and Rui go into Vendas and Eva into Armazem; only Vendas is checked on the
            // screen, so Eva must never reach a terminal.
            string sales = db.addDepartment("", "Vendas", "", "V", "");
            string stock = db.addDepartment("", "Armazem", "", "A", "");
            Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("idDepartment", sales), ("enable", true), ("insert", true));
            Call(db, "AddOrUpdateEmployee", ("number", 6), ("name", "Rui"), ("idDepartment", sales), ("enable", true), ("insert", true));
            Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Eva"), ("idDepartment", stock), ("enable", true), ("insert", true));
            // Numbers 1 (port 4370) and 2 (port 4371), from AddTerminal's port minus 4369.
            AddTerminal(db, "Entrada", 4370);
            AddTerminal(db, "Saida", 4371);

            List<string> messages = OnScreen(p, ListMenus.DevicesEmployees, (screen, until) =>
            {
                Assert.IsType<DeviceUserDifusion>(screen);
                // The department chosen in its list, the list closed: its employees on the left.
                PopupContainerEdit departments = Find<PopupContainerEdit>(screen, "popupContainerEditDepartment");
                // ShowPopup brings up the popup, so the department tree is searched inside
                // departments.PopupControl.
                departments.ShowPopup();
                DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(departments.PopupControl, "treeListDepartment");
                tree.FindNodeByFieldValue("Name", "Vendas").SetValue("Checked", true);
                departments.ClosePopup();
                Assert.True(until(() => Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlFrom").DataSource is DataTable));
                // Moves every employee listed on the left, which after the filter are Ana and Rui.
                Find<SimpleButton>(screen, "simpleButtonAddAll").PerformClick();
                // To the first terminal only.
                Find<CheckedComboBoxEdit>(screen, "checkedComboBoxEditToDevices").EditValue = "1";
                SimpleButton sync = Find<SimpleButton>(screen, "simpleButtonSync");
                Assert.True(sync.Enabled);
                sync.PerformClick();
                // Done once the button is enabled again and the terminal on 4370 holds two users.
                Assert.True(until(() => sync.Enabled && Terminals.Read("127.0.0.1", 4370).Users.Count == 2));
            });

            Assert.Empty(messages);
            // Users in order, "number name"; Eva is absent because her department was not checked.
            Assert.Equal(new[] { "5 Ana", "6 Rui" }, Terminals.Read("127.0.0.1", 4370).Users.Select(u => u.Number + " " + u.Name).ToArray());
            // The terminal on 4371 was not chosen, so it must have received no one.
            Assert.Empty(Terminals.Read("127.0.0.1", 4371).Users);
        }
    }
}
