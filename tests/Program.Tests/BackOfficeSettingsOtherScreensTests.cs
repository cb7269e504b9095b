/*
 * Drives four more back-office screens end to end: cost centres, the movements dashboard, About
 * and the workflow-built Home. Each test hands RunFormMainOnMenu a job that opens a screen from
 * FormMain, types into its editors, presses its buttons and copies what it shows into locals. The
 * assertions run on those locals, and sometimes on fresh database reads, after the UI thread has
 * ended. RunFormMainOnMenu builds the static Parametro state on a new database named after the
 * test, logs the administrator in, and runs the job on its own STA thread while a timer answers
 * message boxes. Fill, Click, Find and BoxText come from the other half of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The back office's remaining screens (cost centres, movements dashboard, workflow, about)
    /// opened from FormMain, begun behind the licence gate as FormMainTests begins FormMain.
    /// </summary>
    public partial class BackOfficeSettingsTests
    {
        /// <summary>The administrator data.sql gives (role Admin): he sees every cost centre.</summary>
        private const string AdminUser = "4a4ba34f-3395-4544-843c-db227dd9c1fb";

        [Fact]
        public void CostCentersEnterTwoTheSecondUnderTheFirstAndAnUnnamedOneIsRefused()
        {
            // Filled on the UI thread inside the job and read only after RunFormMainOnMenu has
            // joined that thread, so the assertions run on the test thread once the form is gone.
            DataTable listed = null;
            string refused = null, repeated = null;
            RunFormMainOnMenu("costcenters", form =>
            {
                Control screen = form.OpenScreen(ListMenus.CostCenter);
                Fill(screen, "textEditName", "Fabrica", "textEditDescription", "Producao", "textEditCode", "F1");
                Click(screen, "simpleButtonSave");
                // The new row's id is taken from the grid's bound table, filtered by name, because
                // the parent lookup of the second entry needs the id of the first.
                string idFirst = ((DataTable)Find<GridControl>(screen, "gridControlCostCenter").DataSource).Select("name = 'Fabrica'")[0]["idCostCenter"].ToString();
                Click(screen, "simpleButtonNew");
                Fill(screen, "textEditName", "Pintura", "textEditCode", "F2");
                // Setting EditValue to that id makes Pintura a child of Fabrica; the later check
                // that the second row's idParent equals the first row's idCostCenter depends on
                // this.
                Find<LookUpEdit>(screen, "lookUpEditParent").EditValue = idFirst;
                Click(screen, "simpleButtonSave");

                // New clears the editors, so this save has an empty name and must leave an error
                // on the name editor instead of saving.
                Click(screen, "simpleButtonNew");
                Click(screen, "simpleButtonSave");
                refused = Find<TextEdit>(screen, "textEditName").ErrorText;
                // A name that already exists is refused with its own resource message, which is
                // compared exactly below.
                Fill(screen, "textEditName", "Fabrica");
                Click(screen, "simpleButtonSave");
                repeated = Find<TextEdit>(screen, "textEditName").ErrorText;
                listed = (DataTable)Find<GridControl>(screen, "gridControlCostCenter").DataSource;
            });

            // The default cost centre of data.sql is listed with them.
            Assert.Equal(3, listed.Rows.Count);
            // Read back from the database rather than the grid, filtered to the two codes and
            // sorted by code so F1 comes first and F2 second.
            DataRow[] read = Parametro.appLogic.Logic.DbMethods.GetAllCentrosCusto(AdminUser).Select("code IN ('F1', 'F2')", "code");
            Assert.Equal(new[] { "Fabrica", "Pintura" }, read.Select(r => r["name"].ToString()));
            Assert.Equal("Producao", read[0]["description"]);
            Assert.Equal(read[0]["idCostCenter"], read[1]["idParent"]);
            Assert.False(string.IsNullOrEmpty(refused));
            Assert.Equal(time.track.logic.Resources.Localization.Resx.TheNameForThisCostCenterAlreadyExists, repeated);
        }

        [Fact]
        public void MovementsDashboardListsTodaysTwoPunchesNewestFirstAndFiltersByTerminal()
        {
            DataTable all = null, filtered = null;
            RunFormMainOnMenu("dashboard", form =>
            {
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                // A department, an employee and a device are seeded straight through the data
                // layer before the screen opens, so its first load already sees them.
                string idDepartment = db.addDepartment("", "Obras", "", "D1", "");
                string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana Silva"), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", DateTime.Today.AddYears(-1)));
                string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Cais"), ("enable", true), ("number", 9), ("isTimeDevice", true));
                // Two punches today at 08:00 and 09:00; only the second uses the device created
                // above, so filtering by that device should leave just the 09:00 one.
                db.addMoviment(DateTime.Today.AddHours(8), idEmployee, "5ff956ea-5919-43d4-98b9-b3d27ff32067", "1b427d1e-48e0-43b4-b960-30020af78eaa", "", AdminUser, "", "0", true, true, false, true, 1);
                db.addMoviment(DateTime.Today.AddHours(9), idEmployee, "5ff956ea-5919-43d4-98b9-b3d27ff32067", idDevice, "", AdminUser, "", "0", true, true, false, true, 1);

                Control screen = form.OpenScreen(ListMenus.MovimentsDashboard);
                // The table bound when the screen opens, before any filter, should hold both
                // punches.
                all = (DataTable)Find<GridControl>(screen, "gridControlMovimentsDashboard").DataSource;
                // Picking the device in the checked combo changes nothing by itself; Refresh
                // reloads the grid with the filter.
                Find<CheckedComboBoxEdit>(screen, "checkedComboBoxEditDevices").EditValue = idDevice;
                Click(screen, "simpleButtonRefresh");
                filtered = (DataTable)Find<GridControl>(screen, "gridControlMovimentsDashboard").DataSource;
            });

            // Newest first: 09:00 comes before 08:00.
            Assert.Equal(new[] { DateTime.Today.AddHours(9), DateTime.Today.AddHours(8) }, all.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["date"])));
            Assert.Equal("Ana Silva", all.Rows[0]["name"]);
            Assert.Equal("Cais", filtered.Rows.Cast<DataRow>().Single()["deviceName"]);
        }

        [Fact]
        public void AboutOpensFromTheMenusLastEntryWithTheHardwareId()
        {
            string hardware = null;
            RunFormMainOnMenu("about", form =>
            {
                // A UI-thread timer polls every 200 ms for the About window; it is started before
                // the menu entry is triggered so it is already running when that window appears,
                // and it stops itself at the first tick that finds one.
                System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 200 };
                close.Tick += (s, a) =>
                {
                    Form about = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is About);
                    if (about == null) return;
                    close.Stop();
                    hardware = Find<LabelControl>(about, "labelControlHardwareID").Text;
                    about.Close();
                };
                close.Start();
                // The last node of the menu is selected and Enter is sent to FormMain's private
                // KeyDown handler by reflection, the same path a keyboard user takes.
                form.treeViewMenu.SelectedNode = form.treeViewMenu.Nodes.Cast<TreeNode>().Last();
                typeof(FormMain).GetMethod("treeViewMenu_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.treeViewMenu, new KeyEventArgs(Keys.Enter) });
                close.Dispose();
            });

            Assert.NotNull(hardware);
            // The label must show the same value Licence computes for this machine.
            Assert.Equal(Licence.GetHardwareID(), hardware);
        }

        [Fact]
        public void HomeShowsTheWorkflowsItemsAndTheyOpenTheirScreens()
        {
            // Workflow.xml is written next to the test binaries before FormMain starts so the Home
            // screen builds from it: a direct CostCenter item with a Portuguese text, and a parent
            // item 900 whose Son flag holds a Sectors child.
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Workflow.xml");
            System.IO.File.WriteAllText(file, "<Workflow><Background Code=\"1\" Name=\"Home\"><Panel Code=\"1\" Name=\"Tables\">"
                + "<Item Code=\"" + (int)ListMenus.CostCenter + "\" Name=\"CostCenter\" TextPT=\"Centros de custo\" />"
                + "<Item Code=\"900\" Name=\"Structure\" Son=\"1\"><ItemSon Code=\"" + (int)ListMenus.Sectors + "\" Name=\"Sectors\" /></Item>"
                + "</Panel></Background></Workflow>");
            bool sonsHidden = false, sonsShown = false;
            object first = null, second = null;
            try
            {
                RunFormMainOnMenu("home", form =>
                {
                    Control home = form.OpenScreen(ListMenus.Home);
                    // Child items sit in a container named sons plus the parent's code, hidden
                    // until the parent item is clicked.
                    sonsHidden = !Find<Control>(home, "sons900").Visible;
                    Assert.Equal("Centros de custo", Find<SimpleButton>(home, "item" + (int)ListMenus.CostCenter).Text);
                    Click(home, "item" + (int)ListMenus.CostCenter);
                    // Each item opens its screen in a tab whose Tag is the ListMenus value, so the
                    // selected tab's Tag tells which screen opened.
                    first = form.xtraTabControlMain.SelectedTabPage.Tag;
                    // The Home screen's parent is its tab page; selecting it again and pumping
                    // messages brings Home back before its other items are clicked.
                    form.xtraTabControlMain.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)home.Parent;
                    Application.DoEvents();
                    Click(home, "item900");
                    sonsShown = Find<Control>(home, "sons900").Visible;
                    Click(home, "item" + (int)ListMenus.Sectors);
                    second = form.xtraTabControlMain.SelectedTabPage.Tag;
                });
            }
            finally
            {
                // Deleted in finally so a failing test leaves no workflow file behind to change
                // what later Home screens show.
                System.IO.File.Delete(file);
            }

            Assert.True(sonsHidden);
            Assert.True(sonsShown);
            Assert.Equal(ListMenus.CostCenter, first);
            Assert.Equal(ListMenus.Sectors, second);
        }

        #region Helpers

        /// <summary>
        /// Sets up as RunFormMain does, and also makes the data.sql administrator the authenticated
        /// user, so screens that filter by user, such as cost centres, list every row.
        /// </summary>
        private void RunFormMainOnMenu(string name, Action<FormMain> job, Action<List<string>> messagesShown = null)
        {
            // The whole setup assumes an unregistered licence; the test stops here otherwise.
            Assert.True(Licence.NeedToRegister());

            // GetUninitializedObject runs no constructor, so only the fields set below carry
            // values and the rest keep their defaults.
            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            // Each call gets a new database named after the test, from the shared SQL Server
            // fixture.
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName(name)), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());
            Parametro.appLogic.Logic.Parameters.UserAutentication = new AutUser(AdminUser, "service", null, null, null, false, true, true, "", false, true, true, true, true, true, true, false);

            List<string> messages = new List<string>();
            Exception error = null;
            // WinForms needs an STA thread with its own message loop; the job, the form and the
            // timer all live on it.
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, a) =>
                {
                    // Only boxes created on this thread are handled; setting DialogResult to Yes
                    // closes each, and its text is kept for messagesShown.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired).ToList())
                    {
                        messages.Add(BoxText(box));
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                try
                {
                    timer.Start();
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        Application.DoEvents();
                        job(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    timer.Dispose();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // IsBackground and the 90-second join keep a hung form from blocking the run; an
            // exception caught on the UI thread is rethrown here so xUnit reports it.
            Assert.True(ui.Join(TimeSpan.FromSeconds(90)), "FormMain is waiting");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }
            if (messagesShown != null)
            {
                messagesShown(messages);
            }
        }

        #endregion
    }
}
