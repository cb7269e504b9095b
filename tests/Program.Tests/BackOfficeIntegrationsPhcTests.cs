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
                phc.Put("employee", "[{\"no\": 1101, \"nome\": \"Ana Phc\", \"dataadm\": \"2024-01-02T00:00:00\"}, {\"no\": 1102, \"nome\": \"Rui Phc\", \"dataadm\": \"2024-03-01T00:00:00\"}]");
                messages = OnIntegration(p, "IntegrationPHCAPI", 0, hub =>
                {
                    Control screen = ((IntegrationPHCAPI)hub).OpenOperation("PhcAPIEmployees");
                    Find<SimpleButton>(screen, "simpleButtonImport").PerformClick();
                    Pump(() => Table("SELECT idEmployees FROM Employees WHERE rhEmployeeNumber IN ('1101', '1102')").Rows.Count == 2);
                });
            }

            Assert.Empty(messages);
            DataTable rows = Table("SELECT name FROM Employees WHERE rhEmployeeNumber IN ('1101', '1102') AND deletedAt IS NULL ORDER BY rhEmployeeNumber");
            Assert.Equal(new[] { "Ana Phc", "Rui Phc" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        /// <summary>
        /// Lets the screen's awaited calls go on (their continuations run on this thread) until the
        /// condition holds, for at most 20 s.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The PHC API stand-in on a free port, its records in a folder of their own; PHCAdapter
        /// (the appSettings PhcApiUrl, PhcApiLogin, PhcApiPassword) pointed at it.
        /// </summary>
        private sealed class PhcApiStandIn : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "phcapi_" + Guid.NewGuid().ToString("N"));
            private readonly Process _process;

            public PhcApiStandIn()
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                Directory.CreateDirectory(Folder);
                _process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(ServiceFixture.Root, "stubs", "PhcApi", "phc_api.py") + "\" --port " + port + " --dir \"" + Folder + "\"") { UseShellExecute = false });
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
                return File.Exists(file) ? File.ReadAllText(file) : "";
            }

            public void Dispose()
            {
                _process.Kill();
                _process.WaitForExit();
                Directory.Delete(Folder, true);
            }
        }
    }
}
