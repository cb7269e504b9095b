/*
 * Tests the device screens and the main window's core against terminals simulated by Terminals,
 * which are keyed by IP and port. Most tests start a fresh logic database through Start under
 * their own name, seed employees and devices through the data layer, and then set up the simulated
 * terminal. They drive the screen inside OnScreen, which returns the messages shown. Each test
 * then asserts on those messages, on data captured inside the callback, and on the database. The
 * client window test runs its form on its own thread instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceConnections;
using DevExpress.XtraEditors;
using time.track;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    public partial class BackOfficeDevicesTests
    {
        /// <summary>
        /// The terminal holds users 5, 8 and 9, and only 5 exists as an employee. Choosing the
        /// terminal reports the missing numbers. Add all moves nobody while import is off, and
        /// checking import creates the two missing employees.
        /// </summary>
        [Fact]
        public void DevicesEmployeesChecksAndImportsATerminalsUsersAsEmployees()
        {
            Parametro p = Start("devimport");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            AddTerminal(db, "Entrada", 4370);
            Terminals.Update("127.0.0.1", 4370, t =>
            {
                t.Users.Add(new TerminalUser { Number = 5, Name = "Ana" });
                t.Users.Add(new TerminalUser { Number = 8, Name = "Rui", Password = "1234" });
                t.Users.Add(new TerminalUser { Number = 9, Name = "Eva" });
                return true;
            });

            DataTable listed = null;
            List<string> messages = OnScreen(p, ListMenus.DevicesEmployees, (screen, until) =>
            {
                // The terminal chosen: the numbers no employee has are said.
                Find<LookUpEdit>(screen, "lookUpEdit1FromDevices").EditValue = 1;
                // Not imported, nothing is listed on the left: Add all sends nobody on.
                Find<SimpleButton>(screen, "simpleButtonAddAll").PerformClick();
                // The right grid stays empty because the left grid held no rows to send on.
                Assert.Empty(((DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlTo").DataSource).Rows);
                // Asked to import, they become employees and are listed to be sent on.
                Find<CheckEdit>(screen, "checkEditImport").Checked = true;
                listed = (DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlFrom").DataSource;
            });

            // The messages arrive in order: the warning for numbers 8 and 9 comes first, when the
            // terminal is chosen, and the import message follows, counting 2 because Ana already
            // existed.
            Assert.Equal(new[] { time.track.logic.Resources.Localization.Resx.HaveSomeEmployeesNumbersDoesntExistInTimeTrack + ": 8, 9",
                time.track.logic.Resources.Localization.Resx.UsersImportedSuccessfully + " (2)" }, messages.ToArray());
            // The left grid lists all three terminal users, Ana included, once import is on.
            Assert.Equal(new[] { "5 Ana", "8 Rui", "9 Eva" }, listed.Rows.Cast<DataRow>().Select(r => r["Number"] + " " + r["Name"]).OrderBy(t => t).ToArray());
            Assert.Equal(new[] { "5 Ana", "8 Rui", "9 Eva" }, db.getAllEmployeesDetails("").Rows.Cast<DataRow>().Select(r => r["number"] + " " + r["name"]).OrderBy(t => t).ToArray());
        }

        /// <summary>
        /// Rui's fingers at indexes 0 and 6 and his face are on the terminal only, while Ana's palm
        /// is in the database only. The device is stored with its fingerprint and face import flags
        /// set. Here import is checked before the terminal is chosen.
        /// </summary>
        [Fact]
        public void DevicesEmployeesImportsATerminalUsersFingerprintsAndFaceAndCountsThemWithThePalms()
        {
            Parametro p = Start("devbio");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            db.AddPalm(ana, 1, "cGFsbQ==");
            // Declare is used rather than AddTerminal so that the users can be given faces and
            // fingers.
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Name = "Entrada", Ip = "127.0.0.1", Port = 4370, Users = new List<TerminalUser> { new TerminalUser { Number = 5, Name = "Ana" },
                new TerminalUser { Number = 8, Name = "Rui", Face = "ZmFjZQ==", Fingers = new List<TerminalFinger> {
                    new TerminalFinger { Index = 0, Template = "ZmluZ2VyMA==" }, new TerminalFinger { Index = 6, Template = "ZmluZ2VyNg==" } } } } });
            Call(db, "addDevices", ("name", "Entrada"), ("ethernet", true), ("ipAddress", "127.0.0.1"), ("port", 4370), ("type", ZkBio), ("enable", true), ("number", 1),
                ("isTimeDevice", true), ("importFingerPrints", true), ("importFaces", true));

            DataTable sent = null;
            OnScreen(p, ListMenus.DevicesEmployees, (screen, until) =>
            {
                Find<CheckEdit>(screen, "checkEditImport").Checked = true;
                Find<LookUpEdit>(screen, "lookUpEdit1FromDevices").EditValue = 1;
                // Ana (an employee already) and Rui on the left, both sent on: what each has to send.
                Find<SimpleButton>(screen, "simpleButtonAddAll").PerformClick();
                sent = (DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControlTo").DataSource;
            });

            string rui = db.getAllEmployeesDetails("").Rows.Cast<DataRow>().Single(r => r["number"].ToString() == "8")["idEmployees"].ToString();
            // The fingers keep the indexes they had on the terminal, 0 and 6, rather than being
            // renumbered.
            Assert.Equal(new[] { "0 ZmluZ2VyMA==", "6 ZmluZ2VyNg==" }, db.GetEmployeeFingerPrint(rui).Rows.Cast<DataRow>().Select(r => r["index"] + " " + r["template"]).ToArray());
            Assert.Equal(new[] { "face" }, db.GetEmployeeFaces(rui).Rows.Cast<DataRow>().Select(r => System.Text.Encoding.ASCII.GetString((byte[])r["templateBytes"])).ToArray());
            // The counts are fingers, faces and palms. Rui has 2 fingers and 1 face from the
            // terminal. Ana has only the palm that was stored in the database.
            Assert.Equal(new[] { "5 Ana 0 0 1", "8 Rui 2 1 0" }, sent.Rows.Cast<DataRow>().Select(r => r["Number"] + " " + r["Name"] + " " + r["FingerPrints"] + " " + r["Faces"] + " " + r["Palms"]).OrderBy(t => t).ToArray());
        }

        /// <summary>
        /// Checks that a synchronize on the movements screen plays the movement sound once
        /// PlaySounds is on. The one punch comes from yesterday at 08:00.
        /// </summary>
        [Fact]
        public void DevicesMovementsPlaysTheMovementSoundForThePunchesReceivedWhenAsked()
        {
            Parametro p = Start("devsound");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            string idDevice = AddTerminal(db, "Entrada", 4370);
            Terminals.Update("127.0.0.1", 4370, t =>
            {
                t.Logs.Add(new TerminalLog { User = 5, Date = DateTime.Today.AddDays(-1).AddHours(8) });
                return true;
            });
            // Only plays that happen after this count are taken as caused by the synchronize.
            int played = WMPLib.WindowsMediaPlayer.Played.Count;

            OnScreen(p, ListMenus.DevicesMovements, (screen, until) =>
            {
                // PlaySounds is set after the screen is open, so the value is read when the
                // punches are received.
                Parametro.appLogic.Logic.Parameters.ParametersDto.PlaySounds = true;
                // This lookup takes the device id as a Guid, not as the string used on the other
                // screens.
                Find<LookUpEdit>(screen, "lookUpEditDevices").EditValue = new Guid(idDevice);
                SimpleButton synchronize = Find<SimpleButton>(screen, "simpleButtonSynchronize");
                // The synchronize button is disabled until the screen is ready, so the test waits
                // for it before clicking.
                Assert.True(until(() => synchronize.Enabled));
                synchronize.PerformClick();
                Assert.True(until(() => WMPLib.WindowsMediaPlayer.Played.Count > played));
            });

            Assert.Equal(Application.StartupPath + @"\sound\sound.mp3", WMPLib.WindowsMediaPlayer.Played.Last());
        }

        /// <summary>
        /// Checks that OK on the client window keeps the typed login in _client and closes with an
        /// OK result.
        /// </summary>
        [Fact]
        public void TheClientWindowKeepsTheLoginEnteredOnOk()
        {
            string client = null;
            DialogResult result = DialogResult.None;
            // WinForms forms need a single-threaded apartment, so the form runs on its own STA
            // thread.
            Thread ui = new Thread(() =>
            {
                using (FormClient form = new FormClient())
                {
                    form.Show();
                    form.Controls.Find("textEditLogin", true)[0].Text = "cliente.norte";
                    ((Button)form.Controls.Find("simpleButtonOk", true)[0]).PerformClick();
                    // Both values are read inside the using block, before the form is disposed.
                    client = form._client;
                    result = form.DialogResult;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The timeout fails the test instead of letting a form that blocks hang it.
            Assert.True(ui.Join(TimeSpan.FromSeconds(30)));

            Assert.Equal("cliente.norte", client);
            Assert.Equal(DialogResult.OK, result);
        }

        /// <summary>
        /// Ana has fingers 0 and 1 stored and a proof of life dated today, and Rui shares her
        /// department. The USB reader has no address and holds Ana's finger 1. Validating with
        /// nobody chosen is refused. With Ana checked in the tree, validation succeeds and adds a
        /// second proof of life.
        /// </summary>
        [Fact]
        public void AddMovementUsbValidatesAnEmployeesFingerOnTheReaderAsAProofOfLife()
        {
            Parametro p = Start("devusb");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string sales = db.addDepartment("", "Vendas", "", "V", "");
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("idDepartment", sales), ("enable", true), ("insert", true));
            Call(db, "AddOrUpdateEmployee", ("number", 6), ("name", "Rui"), ("idDepartment", sales), ("enable", true), ("insert", true));
            db.addFingerPrint(ana, 0, "", true, 0, "", Convert.FromBase64String("ZmluZ2VyMA=="));
            db.addFingerPrint(ana, 1, "", true, 0, "", Convert.FromBase64String("ZmluZ2VyMQ=="));
            // Ana's proof of life already made earlier today.
            db.AddEmployeesProofOfLife(ana, DateTime.Today, DateTime.Today.AddYears(1), DateTime.Today, "", true);
            // The USB reader with Ana's second finger on it.
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Name = "USB", Users = new List<TerminalUser> {
                new TerminalUser { Number = 5, Fingers = new List<TerminalFinger> { new TerminalFinger { Index = 1, Template = "ZmluZ2VyMQ==" } } } } });

            string result = null;
            List<string> messages = OnScreen(p, ListMenus.AddMovementUsb, (screen, until) =>
            {
                Assert.IsType<ProofOfLifeUsb>(screen);
                SimpleButton validate = Find<SimpleButton>(screen, "simpleButtonValidateFinger");
                // No employee chosen: refused.
                validate.PerformClick();
                PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                employees.ShowPopup();
                DevExpress.XtraTreeList.TreeList tree = Find<DevExpress.XtraTreeList.TreeList>(employees.PopupControl, "treeList1");
                // The tree fills in after the popup opens, so the test waits for Ana's node before
                // checking it.
                Assert.True(until(() => tree.FindNodeByFieldValue("name", "Ana") != null));
                tree.FindNodeByFieldValue("name", "Ana").Checked = true;
                employees.ClosePopup();
                // The popup is closed first so that the checked node counts as the selection when
                // validating.
                validate.PerformClick();
                result = Find<TextBox>(screen, "textBoxResults").Text;
            });

            // This is the only message shown, and it comes from the first click, made with no
            // employee chosen.
            Assert.Equal(new[] { "É necessário ter apenas um funcionário selecionado. " }, messages.ToArray());
            // The result names Base 2, for the template stored at index 1.
            Assert.Equal("Impressão digital válida - 5 - Ana - Base 2", result);
            // The new one made today too.
            Assert.Equal(new[] { DateTime.Today, DateTime.Today }, db.GetEmployeesProofOfLife(ana).Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["dateRealProofOfLife"])).OrderBy(d => d).ToArray());
        }

        /// <summary>
        /// Checks that the main window's core turns a connected terminal's punches into movements.
        /// It also checks that connecting a device the simulator lacks produces a single error
        /// message, prefixed with the device name.
        /// </summary>
        [Fact]
        public void TheMainWindowsCoreTakesAConnectedTerminalsPunchesAsMovements()
        {
            Parametro p = Start("devcore");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string ana = (string)Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true));
            string idDevice = AddTerminal(db, "Entrada", 4370);
            // A terminal of the database that the simulator does not have.
            string idOff = (string)Call(db, "addDevices", ("name", "Saida"), ("ethernet", true), ("ipAddress", "127.0.0.1"), ("port", 4371), ("type", ZkBio), ("enable", true), ("number", 2), ("isTimeDevice", true));
            DateTime day = DateTime.Today.AddDays(-1);

            List<string> messages = OnScreen(p, ListMenus.DevicesEmployees, (screen, until) =>
            {
                // The screen sits inside FormMain, which owns the ApplicationCore.
                ApplicationCore core = ((FormMain)screen.FindForm()).applicationCore;
                core.ConnectDeviceCommand(idDevice);
                // The punches are added only after connecting, so they reach the core while it is
                // connected. The second one carries InOutMode 1.
                Terminals.Update("127.0.0.1", 4370, t =>
                {
                    t.Logs.Add(new TerminalLog { User = 5, Date = day.AddHours(8) });
                    t.Logs.Add(new TerminalLog { User = 5, Date = day.AddHours(17), InOutMode = 1 });
                    return true;
                });
                // Movements arrive asynchronously, so the test waits until both are stored before
                // disconnecting.
                Assert.True(until(() => Moviments(ana).Length == 2));
                core.DisconnectDeviceCommand(idDevice);
                core.ConnectDeviceCommand(idOff);
            });

            Assert.Equal(new[] { day.AddHours(8), day.AddHours(17) }, Moviments(ana));
            // The movements screen and the first terminal add no messages, so the connection error
            // for Saida is the only one.
            Assert.Equal(new[] { "Saida: " + time.track.logic.Resources.Localization.Resx.ErrorDeviceConnection }, messages.ToArray());
        }
    }
}
