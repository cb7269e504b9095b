/*
 * Exercises the IntegrationPHCAPI screens and the Integration_PHC canteen export end to end. For
 * the API screens, PhcApiStandIn runs phc_api.py under python3 on a free port, keeps its JSON
 * records in a private folder and points PHCAdapter's static settings at it. Tests seed that
 * folder with Put before a screen reads it, or use Read to see what the app sent. OnScreenThread
 * installs a SynchronizationContext that posts awaited continuations to the screen's own thread,
 * and Pump keeps the message loop turning until a condition holds. PhcRead bundles the Refresh,
 * pop-up close and wait that the list screens need.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The PHC API hub's operations (IntegrationPHCAPI), against the PHC API stand-in (stubs/PhcApi).
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void PhcApiEmployeesImportsTheEmployeesOfPhc()
        {
            Parametro p = Start("phcapiemployees");
            List<string> messages;
            using (PhcApiStandIn phc = new PhcApiStandIn())
            {
                // Two employee records go into employee.json before the screen opens. Their no
                // values 1101 and 1102 are what the import is expected to write as
                // rhEmployeeNumber.
                phc.Put("employee", "[{\"no\": 1101, \"nome\": \"Ana Phc\", \"dataadm\": \"2024-01-02T00:00:00\"}, {\"no\": 1102, \"nome\": \"Rui Phc\", \"dataadm\": \"2024-03-01T00:00:00\"}]");
                messages = OnIntegration(p, "IntegrationPHCAPI", 0, hub =>
                {
                    Control screen = ((IntegrationPHCAPI)hub).OpenOperation("PhcAPIEmployees");
                    // This comes before the Import click because awaits capture the context that
                    // is current when they start, so the import's continuations then go to this
                    // screen.
                    OnScreenThread(screen);
                    Find<SimpleButton>(screen, "simpleButtonImport").PerformClick();
                    // The import reports no message, so completion is detected by polling for both
                    // rows. If 20 s pass, Pump just returns and the assertions below fail.
                    Pump(() => Table("SELECT idEmployees FROM Employees WHERE rhEmployeeNumber IN ('1101', '1102')").Rows.Count == 2);
                });
            }

            Assert.Empty(messages);
            DataTable rows = Table("SELECT name FROM Employees WHERE rhEmployeeNumber IN ('1101', '1102') AND deletedAt IS NULL ORDER BY rhEmployeeNumber");
            Assert.Equal(new[] { "Ana Phc", "Rui Phc" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        [Fact]
        public void PhcApiExtraHoursListsTheOvertimeOfPhc()
        {
            Parametro p = Start("phcapiextrahours");
            DataTable rows = null;
            List<string> messages;
            using (PhcApiStandIn phc = new PhcApiStandIn())
            {
                phc.Put("overtime", "[{\"no\": 1201, \"nome\": \"Ana Phc\", \"data\": \"2026-12-01T00:00:00\", \"horas\": 2.5, \"hshecod\": 50, \"hsstamp\": \"o1\"}, " +
                    "{\"no\": 1202, \"nome\": \"Rui Phc\", \"data\": \"2026-12-02T00:00:00\", \"horas\": 1.0, \"hshecod\": 51, \"hsstamp\": \"o2\"}]");
                messages = OnIntegration(p, "IntegrationPHCAPI", 0, hub => rows = PhcRead(((IntegrationPHCAPI)hub).OpenOperation("PhcAPIExtraHours")));
            }

            Assert.Empty(messages);

            // Quantity is formatted with the invariant culture, so 2.5 prints as '2.5' whatever
            // the current culture, and 1.0 as a double prints as '1'. hshecod becomes Code and
            // nome becomes Description.
            Assert.Equal(new[] { "1201 Ana Phc 50 2.5", "1202 Rui Phc 51 1" },
                rows.Rows.Cast<DataRow>().Select(r => r["Number"] + " " + r["Description"] + " " + r["Code"] + " " + Convert.ToDouble(r["Quantity"]).ToString(System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        [Fact]
        public void PhcApiAbsencesListsTheAbsencesOfPhc()
        {
            Parametro p = Start("phcapiabsences");
            DataTable rows = null;
            List<string> messages;
            using (PhcApiStandIn phc = new PhcApiStandIn())
            {
                phc.Put("absence", "[{\"no\": 1301, \"nome\": \"Ana Phc\", \"data\": \"2026-12-01T08:30:00\", \"tyfalta\": 5, \"tydescricao\": \"Doenca\", \"fdia\": 1, \"just\": true, \"refe\": true, \"desconta\": false, \"hsstamp\": \"a1\"}, " +
                    "{\"no\": 1302, \"nome\": \"Rui Phc\", \"data\": \"2026-12-02T09:00:00\", \"tyfalta\": 7, \"tydescricao\": \"Falta\", \"fdia\": 2, \"just\": false, \"refe\": false, \"desconta\": true, \"hsstamp\": \"a2\"}]");
                messages = OnIntegration(p, "IntegrationPHCAPI", 0, hub => rows = PhcRead(((IntegrationPHCAPI)hub).OpenOperation("PhcAPIAbsences")));
            }

            Assert.Empty(messages);

            // StartDate is checked for 1301 and EndDate for 1302. Data 2026-12-02 with fdia 2 is
            // expected to end 2026-12-03 at 23:59, the last minute of its second day.
            // UnjustifiedFault is the inverse of just, while refe and desconta map straight to
            // DiscountFoodSubs and DiscountInTheSalary.
            Assert.Equal(new[] { "1301 Ana Phc 5 2026-12-01 08:30 1 False True False", "1302 Rui Phc 7 2026-12-03 23:59 2 True False True" },
                rows.Rows.Cast<DataRow>().Select(r => r["Number"] + " " + r["Description"] + " " + r["idReason"] + " " + ((DateTime)r[r["Number"].ToString() == "1301" ? "StartDate" : "EndDate"]).ToString("yyyy-MM-dd HH:mm") + " " + Convert.ToInt32(r["Qty_Days"])
                    + " " + r["UnjustifiedFault"] + " " + r["DiscountFoodSubs"] + " " + r["DiscountInTheSalary"]).ToArray());
        }

        [Fact]
        public void PhcApiVacationsSendsTheVacationsOfTheCheckedDepartment()
        {
            Parametro p = Start("phcapivacations");
            DateTime day = DateTime.Now.Date.AddDays(2);
            string idDepartment = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Phc Centro', GETDATE())", idDepartment);
            foreach (int number in new[] { 1401, 1402 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idVacation = Guid.NewGuid().ToString();
                // Each employee's rhEmployeeNumber equals its number, and that value is what
                // appears as no in the records sent.
                Sql("INSERT INTO Employees (idEmployees, number, name, rhEmployeeNumber, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Phc " + number + "', '" + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                Sql("INSERT INTO Vacations (idVacations, startDate, endDate, numberDays, comments, approved, approvedBySuperior, createdAt) VALUES (@id, @p1, @p1, 1, '', 1, 1, GETDATE())", idVacation, day);
                Sql("INSERT INTO EmployeeVacations (idEmployeeVacations, idEmployees, idVacations, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idVacation);
            }
            List<string> messages;
            string sent;
            using (PhcApiStandIn phc = new PhcApiStandIn())
            {
                messages = OnIntegration(p, "IntegrationPHCAPI", 0, hub =>
                {
                    Control screen = ((IntegrationPHCAPI)hub).OpenOperation("PhcAPIVacations");
                    Find<DevExpress.XtraTreeList.TreeList>(screen, "treeList1").GetNodeList().Single(n => n.GetValue("Name").ToString() == "Phc Centro").Checked = true;
                    Find<DateEdit>(screen, "dateEditStop").DateTime = day;
                    Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                    OnScreenThread(screen);
                    // Sent twice: PHC has them the second time, so they are changed, not added again.
                    for (int i = 0; i < 2; i++)
                    {
                        Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
                        // Waits for Export to turn disabled and then enabled again, taken as the
                        // start and end of one send. The sleep and DoEvents then let the
                        // completion message through before the next round.
                        Pump(() => !Find<SimpleButton>(screen, "simpleButtonExport").Enabled);
                        Pump(() => Find<SimpleButton>(screen, "simpleButtonExport").Enabled);
                        Thread.Sleep(300);
                        Application.DoEvents();
                    }
                });
                // Read inside the using block, since Dispose deletes the folder that holds
                // vacations.json.
                sent = phc.Read("vacations");
            }

            // Both rounds report SuccessfullyAdded, including the second one, where the records
            // already exist.
            Assert.Equal(new[] { FormMain.resources.GetString("SuccessfullyAdded"), FormMain.resources.GetString("SuccessfullyAdded") }, messages);
            var vacations = Newtonsoft.Json.Linq.JArray.Parse(sent).OrderBy(v => (string)v["no"]).ToArray();
            Assert.Equal(new[] { "1401", "1402" }, vacations.Select(v => (string)v["no"]).ToArray());
            // Exactly two entries remain after two sends, each with dias 1 for its single-day
            // vacation.
            Assert.All(vacations, v => Assert.Equal(1, (int)v["dias"]));
        }

        [Fact]
        public void PhcApiVacationsWithNoEmployeeCheckedIsRefused()
        {
            Parametro p = Start("phcapivacationsnone");

            List<string> messages = OnIntegration(p, "IntegrationPHCAPI", 0, hub =>
                Find<SimpleButton>(((IntegrationPHCAPI)hub).OpenOperation("PhcAPIVacations"), "simpleButtonRefresh").PerformClick());

            // With no employee checked, Refresh stops at the SelectEmployees message and nothing
            // else is reported.
            Assert.Equal(new[] { FormMain.resources.GetString("SelectEmployees") }, messages);
        }

        [Fact]
        public void PhcCanteenReservationsAreWrittenToThePhcCanteen()
        {
            Parametro p = Start("phccanteen");
            DateTime day = DateTime.Now.Date.AddDays(2);
            string idDepartment = Guid.NewGuid().ToString(), idMenu = Guid.NewGuid().ToString(), idPlate = Guid.NewGuid().ToString(), idMenuPlate = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Cantina Sul', GETDATE())", idDepartment);
            Sql("INSERT INTO CanteenMenu (id, name, createdAt) VALUES (@id, 'Almoco', GETDATE())", idMenu);
            Sql("INSERT INTO CanteenPlates (id, name, createdAt) VALUES (@id, 'Bacalhau', GETDATE())", idPlate);
            Sql("INSERT INTO CanteenMenuPlates (id, date, idCanteenMenu, idCanteenPlates, submenuNumber, createdAt) VALUES (@id, @p1, '" + idMenu + "', '" + idPlate + "', 1, GETDATE())", idMenuPlate, day);
            foreach (int number in new[] { 1801, 1802 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, employeeGroup, employeeGroupDescription, position, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Cantina " + number + "', 'EMP1', 'Interno', 'Ativo', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // sendToPhc starts at 0, and the final assertion expects the export to set it to 1
                // on both reservations.
                Sql("INSERT INTO CanteenMenuReservations (id, idCanteenMenuPlates, idEmployees, dateReservation, canceled, sendToPhc, createdAt) VALUES (NEWID(), @p1, @id, GETDATE(), 0, 0, GETDATE())", idEmployee, idMenuPlate);
            }
            string master = _sql.ConnectionString("master");
            // The cantina database may already exist from an earlier run. It is therefore created
            // only when missing, and leftover rows named 'Cantina 18%' are deleted below before
            // the export.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(master, CommandType.Text, "IF NOT EXISTS (SELECT * FROM sys.databases WHERE name = 'cantina') CREATE DATABASE cantina");
            string cantina = _sql.ConnectionString("cantina");
            foreach (string batch in File.ReadAllText(Path.Combine(ServiceFixture.Root, "stubs", "PhcDatabase", "cantina.sql")).Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(cantina, CommandType.Text, batch);
            }
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(cantina, CommandType.Text, "DELETE FROM cmarcacoes WHERE nome LIKE 'Cantina 18%'");

            List<string> messages = OnIntegration(p, "Integration_PHC", 1, phc =>
            {
                Find<TextEdit>(phc, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(phc, "textEditLogin").Text = "sa";
                Find<TextEdit>(phc, "textEditPassword").Text = _sql.Password;
                Find<TextEdit>(phc, "textEditDataBase").Text = "cantina";
                Find<SimpleButton>(phc, "simpleButtonTestDBConnection").PerformClick();
                Find<DevExpress.XtraTreeList.TreeList>(phc, "treeList1").GetNodeList().Single(n => n.GetValue("Name").ToString() == "Cantina Sul").Checked = true;
                Find<DateEdit>(phc, "dateEditStop").DateTime = day;
                Find<SimpleButton>(phc, "simpleButtonRefresh").PerformClick();
                Find<SimpleButton>(phc, "simpleButtonExport").PerformClick();
            });

            // Export adds no message of its own, so the connection message is the only one
            // expected.
            Assert.Equal(new[] { FormMain.resources.GetString("DatabaseConnectionEstablishedSuccessfully") }, messages);
            DataTable sent = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(cantina, CommandType.Text, "SELECT no, nome, empresa, ementa, rdata FROM cmarcacoes WHERE nome LIKE 'Cantina 18%' ORDER BY no").Tables[0];
            // empresa comes from employeeGroup EMP1, ementa from the plate name and rdata from the
            // menu plate's date.
            Assert.Equal(new[] { "1801 Cantina 1801 EMP1 Bacalhau " + day.ToString("yyyy-MM-dd"), "1802 Cantina 1802 EMP1 Bacalhau " + day.ToString("yyyy-MM-dd") },
                sent.Rows.Cast<DataRow>().Select(r => r["no"] + " " + r["nome"] + " " + r["empresa"] + " " + r["ementa"] + " " + Convert.ToDateTime(r["rdata"]).ToString("yyyy-MM-dd")).ToArray());
            Assert.Equal(2, Table("SELECT id FROM CanteenMenuReservations WHERE sendToPhc = 1").Rows.Count);
        }

        /// <summary>
        /// A PHC API list screen's Refresh: the selection pop-up it opens closed as the user closes
        /// it, then the rows it reads from PHC.
        /// </summary>
        private static DataTable PhcRead(Control screen)
        {
            Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
            // Processes the messages queued by the Refresh click before the context is switched
            // and the pop-up is closed.
            Application.DoEvents();
            OnScreenThread(screen);
            Find<PopupContainerEdit>(screen, "popupContainerEdit1").ClosePopup();
            GridControl grid = Find<GridControl>(screen, "gridControl1");
            // DataSource is polled rather than read at once because it stays null until the
            // screen's read of the rows completes.
            Pump(() => grid.DataSource != null);
            return (DataTable)grid.DataSource;
        }

        /// <summary>
        /// Lets the screen's awaited calls go on (their continuations run on this thread) until the
        /// condition holds, for at most 20 s.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each pass, so one that already holds returns at
            // once. On timeout the method returns without throwing and leaves failure to the
            // caller's assertions. With 50 ms sleeps the loop runs at most about 400 times.
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The screen's awaited calls go on on its window's thread (Mono's WinForms context posts to
        /// the first window thread of the process, gone once its test ended).
        /// </summary>
        private static void OnScreenThread(Control screen)
        {
            // Only the calling thread's context changes, and awaits started later on this thread
            // capture it, so their continuations go through ScreenContext.Post.
            SynchronizationContext.SetSynchronizationContext(new ScreenContext(screen));
            // A window made later (a wait form) installs Mono's context again: its control is made here.
            FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (invokeControl != null)
            {
                Control control = new Control();
                // CreateControl gives the control a window handle on this thread, which
                // marshalling calls through the control need.
                control.CreateControl();
                invokeControl.SetValue(null, control);
            }
        }

        /// <summary>
        /// Only Post is overridden, so posted callbacks reach the screen's window thread through
        /// BeginInvoke. Send keeps the base behaviour of running the callback at once on the
        /// caller's thread.
        /// </summary>
        private sealed class ScreenContext : SynchronizationContext
        {
            private readonly Control _screen;

            public ScreenContext(Control screen)
            {
                _screen = screen;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // BeginInvoke needs the screen's handle to exist, and it returns at once, so Post
                // never blocks.
                _screen.BeginInvoke(d, state);
            }
        }

        /// <summary>
        /// The PHC API stand-in on a free port, its records in a folder of their own; PHCAdapter
        /// (the appSettings PhcApiUrl, PhcApiLogin, PhcApiPassword) pointed at it.
        /// </summary>
        private sealed class PhcApiStandIn : IDisposable
        {
            /// <summary>
            /// A GUID in N format gives a 32-hex-digit folder name, so instances don't share
            /// records.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "phcapi_" + Guid.NewGuid().ToString("N"));
            private readonly Process _process;

            public PhcApiStandIn()
            {
                // Binding to port 0 makes the OS pick a free port. The listener is stopped
                // straight away so the python3 process can bind that port.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                Directory.CreateDirectory(Folder);
                _process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(ServiceFixture.Root, "stubs", "PhcApi", "phc_api.py") + "\" --port " + port + " --dir \"" + Folder + "\"") { UseShellExecute = false });
                // Tries to connect up to 100 times with 100 ms pauses, about 10 s in all, and goes
                // on whether or not the process ever accepted a connection.
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", port)) break;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(100);
                    }
                }
                foreach (var setting in new[] { Tuple.Create("ApiUrl", "http://127.0.0.1:" + port), Tuple.Create("ApiLogin", "phc"), Tuple.Create("ApiPassword", "phc") })
                {
                    // Sets PHCAdapter's private static ApiUrl, ApiLogin and ApiPassword. Being
                    // static, they stay set after Dispose until the next instance overwrites them.
                    // A missing field makes GetField return null and SetValue throw.
                    typeof(PHCAdapter).GetField(setting.Item1, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, setting.Item2);
                }
            }

            public void Put(string name, string json)
            {
                File.WriteAllText(Path.Combine(Folder, name + ".json"), json);
            }

            public string Read(string name)
            {
                string file = Path.Combine(Folder, name + ".json");
                // An absent file yields an empty string, for example when the app sent nothing
                // under that name.
                return File.Exists(file) ? File.ReadAllText(file) : "";
            }

            public void Dispose()
            {
                // The process is killed and waited for before the folder is deleted, so it has
                // exited by the time its files are removed.
                _process.Kill();
                _process.WaitForExit();
                Directory.Delete(Folder, true);
            }
        }
    }
}
