using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;

namespace Program.Tests
{
    /// <summary>
    /// The service (005, ixbeDex.exe) as it starts: a database made through the code's creation path,
    /// AppSettings.txt beside the program in the field order the settings program (004) writes,
    /// the terminals, SMTP server and SMS gateway stand-ins, and one ixbeDex built as Program.Start
    /// builds it. Tasks are then run as the timer runs them (ProcessService) or called directly.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        public readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        // No "dd" in it: the CSV export puts the date into yyyy/MM/dd/HH/mm/ss of its whole path.
        public readonly string Work = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N").Replace("d", "x"));
        public readonly string Connection;
        public readonly string Database;
        public readonly string Master;
        public readonly int SmtpPort = FreePort();
        public readonly int SmsPort = FreePort();
        public readonly int SapPort = FreePort();
        public readonly int TalentiaPort = FreePort();
        public readonly int SgmPort = FreePort();
        public string Terminals => Path.Combine(Work, "terminals");
        public string Mails => Path.Combine(Work, "mails");
        public string Sms => Path.Combine(Work, "sms");
        public string Sap => Path.Combine(Work, "sap");
        public string Talentia => Path.Combine(Work, "talentia");
        public string Sgm => Path.Combine(Work, "sgm");
        public object Service;
        private readonly Process[] _standIns;
        // Under Mono the web-service client (System.Web) replaces the configuration of the whole
        // domain with the web one; the tests' own is put back when the service tests end.
        private static readonly FieldInfo ConfigSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object _configSystem = ConfigSystem?.GetValue(null);

        public ServiceFixture()
        {
            var sql = new SqlServerFixture();
            Database = sql.NewDatabaseName("service");
            Master = sql.ConnectionString("master");
            UtilsDatabase.CreateDatabase(Master, Database);
            Connection = sql.ConnectionString(Database);
            foreach (int option in new[] { 0, 1, 2, 3 })
            {
                UtilsDatabase.RunScripts(Connection, option, Folder, "PT", Database);
            }
            Directory.CreateDirectory(Terminals);
            Environment.SetEnvironmentVariable("DEVICE_SIMULATOR_DIR", Terminals);
            _standIns = new[]
            {
                StandIn("SmtpServer/smtp_server.py", SmtpPort, Mails),
                StandIn("SmsGateway/sms_gateway.py", SmsPort, Sms),
                StandIn("SapWebService/sap_web_service.py", SapPort, Sap),
                StandIn("TalentiaApi/talentia_api.py", TalentiaPort, Talentia),
                StandIn("SgmApi/sgm_api.py", SgmPort, Sgm),
            };
            SetParameter("SmtpServer", "127.0.0.1");
            SetParameter("SmtpPort", SmtpPort.ToString());
            SetParameter("SmtpEmail", "service@example.org");
            SetParameter("SmtpName", "Service");
            // The SMS gateway (appSettings SmsGatewayUrl, read by Utils when first used) and the SAP
            // web service (setting of ixbeDex.Properties.Settings) at their stand-ins' free ports.
            typeof(time.track.logic.Utils).GetField("SmsGatewayUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "http://127.0.0.1:" + SmsPort);

            // The program's entry assembly names the folder of its settings: it is started once
            // without them, so its Main returns at once (no database), and ixbeDex.exe is the entry.
            File.Delete(Path.Combine(Folder, "AppSettings.txt"));
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Folder, "ixbeDex.exe"));
            WriteSettings(Folder, Connection, Work);
            var settings = (System.Configuration.SettingsBase)Type.GetType("ixbeDex.Properties.Settings, ixbeDex", true).GetProperty("Default").GetValue(null);
            settings["ixbeDex_TalrirelSAP_ZWS_HR_EMPLOYEE"] = "http://127.0.0.1:" + SapPort + "/sap/bc/srt/rfc/sap/zws_hr_employee";
            Service = NewService();
        }

        private string _phc;

        /// <summary>
        /// The PHC database stand-in (stubs/PhcDatabase/phc.sql) beside the service's, made once.
        /// </summary>
        public string Phc()
        {
            if (_phc == null)
            {
                string name = new SqlServerFixture().NewDatabaseName("phc");
                UtilsDatabase.CreateDatabase(Master, name);
                string connection = new SqlServerFixture().ConnectionString(name);
                foreach (string batch in File.ReadAllText(Path.Combine(Root, "stubs", "PhcDatabase", "phc.sql")).Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    SqlHelper.ExecuteNonQuery(connection, CommandType.Text, batch);
                }
                // The PHC canteen database beside it, under its own name (stubs/PhcDatabase/cantina.sql).
                SqlHelper.ExecuteNonQuery(Master, CommandType.Text, "IF NOT EXISTS (SELECT * FROM sys.databases WHERE name = 'cantina') CREATE DATABASE cantina");
                foreach (string batch in File.ReadAllText(Path.Combine(Root, "stubs", "PhcDatabase", "cantina.sql")).Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    SqlHelper.ExecuteNonQuery(Cantina, CommandType.Text, batch);
                }
                _phc = name;
            }
            return _phc;
        }

        public string Cantina => new SqlServerFixture().ConnectionString("cantina");

        public int PhcSql(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteNonQuery(new SqlServerFixture().ConnectionString(Phc()), CommandType.Text, sql, parameters);
        }

        public string AddDuePhcTask(string type)
        {
            return AddDueTask(type, sqlInstance: "127.0.0.1," + new SqlServerFixture().Port, sqlDatabase: Phc(), sqlLogin: "sa", sqlPass: "sa");
        }

        public object NewService()
        {
            return Activator.CreateInstance(Type.GetType("time.track.ixbeDex, ixbeDex", true), "");
        }

        /// <summary>
        /// AppSettings.txt as the settings program writes it: 75 fields joined by '|', encoded
        /// with the install's key file BrandingItens.dll beside the program.
        /// </summary>
        public static void WriteSettings(string folder, string connection, string work)
        {
            string key = Path.Combine(folder, "BrandingItens.dll");
            if (!File.Exists(key))
            {
                var bytes = new byte[64];
                new Random().NextBytes(bytes);
                File.WriteAllBytes(key, bytes);
            }
            string[] fields = Enumerable.Repeat("", 75).ToArray();
            foreach (int flag in new[] { 1, 3, 9, 11, 12, 14, 15, 16, 17, 18, 22, 23, 24, 41, 42, 47 })
            {
                fields[flag] = "False";
            }
            fields[0] = "PT";
            fields[2] = connection;
            fields[4] = Path.Combine(folder, "ixbeDex.exe");
            fields[6] = Path.Combine(work, "Images");
            fields[7] = Path.Combine(work, "BD");
            fields[8] = Path.Combine(work, "ServiceReports");
            fields[10] = "True";
            fields[13] = "9999";
            fields[19] = "True";
            fields[20] = "True";
            fields[21] = "30";
            string[] names = { "3_ausencias.txt", "2_AltHorario.txt", "2_Subst.txt", "6_TrabalhoSuplementar.txt", "9_IDs.txt", "8_marcacoes.txt", "7_TrabalhoNocturno.txt", "4_presencas.txt", "5_contingentes.txt" };
            names.CopyTo(fields, 27);
            fields[40] = "Drarilin.txt";
            fields[63] = "True";
            fields[64] = "client1";
            EncryptDecryptFiles.Keys = null;
            File.WriteAllText(Path.Combine(folder, "AppSettings.txt"), Globals.Encode(string.Join("|", fields), folder));
        }

        internal static Process StandIn(string script, int port, string dir)
        {
            var process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", script) + "\" --port " + port + " --dir \"" + dir + "\"")
            {
                UseShellExecute = false,
            });
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return process;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void SetParameter(string name, string value)
        {
            Sql("DELETE FROM Parameters WHERE name = @name", P("@name", name));
            Sql("INSERT INTO Parameters (idParameters, name, value, createdAt) VALUES (NEWID(), @name, @value, GETDATE())", P("@name", name), P("@value", value));
        }

        public static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        public int Sql(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteNonQuery(Connection, CommandType.Text, sql, parameters);
        }

        public DataTable Table(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(Connection, CommandType.Text, sql, parameters).Tables[0];
        }

        public object Call(string method, params object[] args)
        {
            return Service.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Service, args);
        }

        public void Set(string property, object value)
        {
            Service.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Service, value);
        }

        public time.track.logic.Logic Logic => (time.track.logic.Logic)Service.GetType().GetField("Logic", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Service);

        /// <summary>
        /// A scheduled task of the given type, due now; returns its id.
        /// </summary>
        public string AddDueTask(string type, int daysBack = 1, string fileName = "", bool allEmployees = true, string apiUrl = "", string sqlInstance = "", string sqlDatabase = "", string sqlLogin = "", string sqlPass = "")
        {
            // The earlier tests' task rows are retired, so the service's own timer can't run one of
            // them (a CSV export marks every movement exported) beside this test's task.
            Sql("UPDATE CloudService SET active = 0");
            string id = Logic.DbMethods.AddOrUpdateService("", type, "task " + type, DateTime.Now.ToString("HH:mm"), DateTime.Now.AddMinutes(-1), true, false, "", daysBack, false, "", "", allEmployees, "", false, fileName, sqlInstance, sqlDatabase, sqlLogin, sqlPass, apiUrl);
            Logic.DbMethods.UpdateServiceNextRun(id, DateTime.Now.AddMinutes(-1));
            return id;
        }

        /// <summary>
        /// One tick of the service timer; returns once the task has run (its next run is stored).
        /// </summary>
        public void RunDueTask(string id)
        {
            Service.GetType().GetMethod("ProcessService").Invoke(Service, null);
            WaitFor(() => Table("SELECT nextRun FROM CloudService WHERE idCloudService = @id", P("@id", id)).Rows[0]["nextRun"] is DateTime next && next > DateTime.Now, 120);
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return condition();
        }

        public string AddEmployee(int number, string name)
        {
            string id = Guid.NewGuid().ToString();
            Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, @number, @name, 1, 0, (SELECT TOP 1 idDepartment FROM Department), GETDATE())",
                P("@id", id), P("@number", number), P("@name", name));
            return id;
        }

        public void Dispose()
        {
            ConfigSystem?.SetValue(null, _configSystem);
            foreach (var process in _standIns)
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
            }
            try
            {
                Directory.Delete(Work, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
