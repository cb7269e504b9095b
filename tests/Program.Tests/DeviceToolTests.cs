/*
 * Drives the device tool's main window against simulated terminals. Each test declares terminals
 * through Terminals, then runs ribbon and button clicks on the window inside OnTool. It then
 * checks what the tool's grid held or what Terminals.Read finds afterwards. The constructor points
 * Terminals.FolderVariable at a new temporary folder, and Dispose clears the variable and deletes
 * the folder, so each test starts from its own empty folder. The Ribbon, Click and Grid helpers
 * find controls by caption or name and pump messages after each click; they are called on the UI
 * thread OnTool creates.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceConnections;
using DevExpress.XtraGrid.Views.Grid;
using pelveRo;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The device tool (007) through its own window and panels, against simulated terminals declared in a
    /// folder of their own (DEVICE_SIMULATOR_DIR). WinForms needs a display: tests/run.sh runs under Xvfb.
    /// </summary>
    [Collection("Devices")]
    public class DeviceToolTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a folder with a new Guid in
        /// its name.
        /// </summary>
        private readonly string folder;

        public DeviceToolTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "terminals-" + Guid.NewGuid().ToString("N"));
            // An environment variable is process-wide, which is why the class sits in a
            // collection: xUnit does not run tests of one collection in parallel.
            Environment.SetEnvironmentVariable(Terminals.FolderVariable, folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(Terminals.FolderVariable, null);
            // Deleting a folder that was never created or is still in use raises an IOException
            // (DirectoryNotFoundException derives from it), which is ignored so cleanup cannot
            // fail the test.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void InBioSearchListsTheSimulatedControllers()
        {
            // Two ZK controllers and one Suprema terminal; the InBio search is expected to list
            // only the two ZK ones, and only the first declares a version.
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Ip = "127.0.0.1", Port = 4370, Version = "6.60" });
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Ip = "127.0.0.1", Port = 4371 });
            Terminals.Declare(new SimulatedTerminal { Family = "Suprema", Ip = "127.0.0.1", Port = 1471 });

            DataTable rows = null;
            OnTool(form =>
            {
                Ribbon(form, "Terminais Inbio e MA500");
                Click(form, "simpleButtonSearch");
                rows = (DataTable)Grid(form).DataSource;
            });

            // The expected order is port 4370 then 4371, each identified by the MAC that
            // Terminals.MacFor gives for its address and port.
            Assert.Equal(new[] { Terminals.MacFor("127.0.0.1", 4370), Terminals.MacFor("127.0.0.1", 4371) },
                rows.Rows.Cast<DataRow>().Select(r => (string)r["mac"]).ToArray());
            Assert.Equal("6.60", rows.Rows[0]["version"]);
        }

        [Fact]
        public void InBioModifyKeepsTheNewIpInTheController()
        {
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Ip = "127.0.0.1", Port = 4370 });
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Ip = "127.0.0.1", Port = 4371 });

            OnTool(form =>
            {
                Ribbon(form, "Terminais Inbio e MA500");
                Click(form, "simpleButtonSearch");
                GridView view = (GridView)Grid(form).MainView;
                view.SetRowCellValue(1, "ip", "127.0.0.9");
                view.SetRowCellValue(1, "gateway", "127.0.0.254");
                // Clearing first leaves row 1 as the only selected row, so Modify acts on that
                // controller alone; the last assertion checks that the controller on 4370 stayed
                // at its address.
                view.ClearSelection();
                view.SelectRow(1);
                Click(form, "simpleButtonModify");
            });

            // Read at the new address with the same port, while the old address reads null: the
            // terminal moved rather than being copied.
            SimulatedTerminal moved = Terminals.Read("127.0.0.9", 4371);
            Assert.NotNull(moved);
            Assert.Equal("127.0.0.254", moved.Gateway);
            Assert.Null(Terminals.Read("127.0.0.1", 4371));
            Assert.NotNull(Terminals.Read("127.0.0.1", 4370));
        }

        [Fact]
        public void ZkTerminalConnectsWithItsPasswordAndKeepsTheNewIp()
        {
            // The terminal declares communication password 5, and the same value is typed into the
            // password box before Connect.
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Ip = "127.0.0.1", Port = 4370, CommPassword = 5, Gateway = "127.0.0.1" });

            OnTool(form =>
            {
                Ribbon(form, "Terminais da ZK Software");
                form.Controls.Find("textEditIP", true)[0].Text = "127.0.0.1";
                form.Controls.Find("textEditPassword", true)[0].Text = "5";
                Click(form, "simpleButtonConnect");
                GridView view = (GridView)Grid(form).MainView;
                // Row 0 is the terminal Connect reached; only its address changes before Modify.
                view.SetRowCellValue(0, "ip", "127.0.0.8");
                Click(form, "simpleButtonModify");
            });

            SimulatedTerminal moved = Terminals.Read("127.0.0.8", 4370);
            Assert.NotNull(moved);
            Assert.Equal(5, moved.CommPassword);
            Assert.Null(Terminals.Read("127.0.0.1", 4370));
        }

        [Fact]
        public void SupremaSearchListsTheTerminalAndItsConfigurationKeepsTheNewIp()
        {
            // ClockOffsetSeconds 3600 puts the terminal's clock one hour off, so reading 0 later
            // shows the time sync reached it; the ZK terminal must not appear in the Suprema
            // search.
            Terminals.Declare(new SimulatedTerminal { Family = "Suprema", Ip = "127.0.0.1", Port = 1471, DeviceId = 1234, SupremaType = 2, ClockOffsetSeconds = 3600 });
            Terminals.Declare(new SimulatedTerminal { Family = "ZK", Ip = "127.0.0.1", Port = 4370 });

            DataTable rows = null;
            OnTool(form =>
            {
                Ribbon(form, "Terminais Suprema");
                Click(form, "simpleButtonSearch");
                rows = (DataTable)Grid(form).DataSource;
                // "Configurar" opens the terminal's window as a dialog: it is filled in once it shows.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                // Timer ticks run on this thread's message loop, which the dialog's own loop keeps
                // running while the Modify click below waits on it.
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<FormDefaultDevices>().FirstOrDefault();
                    // Until the dialog is visible the tick does nothing and waits for the next
                    // one, 100 ms later.
                    if (dialog == null || !dialog.Visible)
                        return;
                    // Stopped before acting, so a later tick cannot fill in the dialog a second
                    // time.
                    timer.Stop();
                    dialog.Controls.Find("textEditIP", true)[0].Text = "127.0.0.7";
                    ((DevExpress.XtraEditors.CheckEdit)dialog.Controls.Find("checkEditUserServer", true)[0]).Checked = true;
                    ((DevExpress.XtraEditors.CheckEdit)dialog.Controls.Find("checkEditSynchTime", true)[0]).Checked = true;
                    Click(dialog, "simpleButtonConfigure");
                    // Closing the dialog is what lets the Modify click below return.
                    Click(dialog, "simpleButtonClose");
                };
                // Started before the click, since the click does not return while the dialog is
                // open.
                timer.Start();
                Click(form, "simpleButtonModify");
            });

            // The listed name holds the address and the DeviceId 1234; the ZK terminal produces no
            // row.
            Assert.Equal(new[] { "BioLite Net 127.0.0.1(1234)" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["name"]).ToArray());
            SimulatedTerminal moved = Terminals.Read("127.0.0.7", 1471);
            Assert.NotNull(moved);
            Assert.True(moved.UseServer && moved.SyncTime);
            Assert.Equal(0, moved.ClockOffsetSeconds);
            Assert.Null(Terminals.Read("127.0.0.1", 1471));
        }

        /// <summary>
        /// Runs a step on the tool's main window, shown on a UI thread of its own; a step left waiting (a message
        /// box) fails the test instead of holding the run.
        /// </summary>
        private static void OnTool(Action<FormMainDevices> step)
        {
            // Written on the UI thread and read only after Join has returned.
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    // The using block still disposes the form when the step throws and Close is
                    // skipped.
                    using (FormMainDevices form = new FormMainDevices())
                    {
                        form.Show();
                        // Lets the newly shown window process its pending messages before the step
                        // starts clicking.
                        Application.DoEvents();
                        step(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // A background thread stuck in a message box does not keep the test process alive once
            // Join gives up after 60 seconds.
            ui.IsBackground = true;
            // WinForms controls need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "the device tool is waiting (a message box?)");
            // An exception on the UI thread would never reach xUnit on its own, so it is rethrown
            // here as the inner exception.
            if (error != null)
                throw new Exception("device tool step failed", error);
        }

        private static void Ribbon(Form form, string caption)
        {
            // Only ToolStrips placed directly on the form are searched, and the caption must match
            // exactly; First throws when no item does.
            ToolStripItem button = form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == caption);
            button.PerformClick();
            Application.DoEvents();
        }

        private static void Click(Control parent, string name)
        {
            // Controls.Find searches all nested controls, and panels can hold buttons with the
            // same name, so the first visible one is taken.
            Button button = (Button)parent.Controls.Find(name, true).First(c => c.Visible);
            // Checked first, so a disabled button fails by its name instead of through a later
            // assertion.
            Assert.True(button.Enabled, name + " is disabled");
            button.PerformClick();
            Application.DoEvents();
        }

        private static DevExpress.XtraGrid.GridControl Grid(Form form)
        {
            // Each panel can hold its own gridControl; only the visible one is taken.
            return (DevExpress.XtraGrid.GridControl)form.Controls.Find("gridControl", true).First(c => c.Visible);
        }
    }
}
