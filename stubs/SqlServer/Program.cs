// Stand-in for Microsoft SQL Server: the server process (settings, listener, databases as SQLite files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Server
    {
        public readonly string DataDir;
        int _schemaVersion;
        int _nextSpid = 51;
        readonly object _lock = new object();

        public Server(string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            if (!DatabaseExists("master")) CreateDatabase("master");
        }

        public int SchemaVersion => Volatile.Read(ref _schemaVersion);
        public void SchemaChanged() => Interlocked.Increment(ref _schemaVersion);

        public string DatabasePath(string name) => Path.Combine(DataDir, name.ToLowerInvariant() + ".sqlite");

        public bool DatabaseExists(string name) =>
            !string.IsNullOrEmpty(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(DatabasePath(name));

        /// <summary>Database names as created (the original spelling is kept in a side file).</summary>
        public List<string> Databases()
        {
            // Only master is created and listed here, whereas SQL Server also has the system
            // databases tempdb, model and msdb and includes them in its database list.
            var list = new List<string> { "master" };
            foreach (var f in Directory.GetFiles(DataDir, "*.sqlite").OrderBy(x => x, StringComparer.Ordinal))
            {
                var n = CanonicalName(Path.GetFileNameWithoutExtension(f));
                if (!n.Equals("master", StringComparison.OrdinalIgnoreCase)) list.Add(n);
            }
            return list;
        }

        public string CanonicalName(string name)
        {
            var side = Path.Combine(DataDir, name.ToLowerInvariant() + ".name");
            return File.Exists(side) ? File.ReadAllText(side).Trim() : name;
        }

        public void CreateDatabase(string name)
        {
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Length == 0 || name.Length > 128)
                throw new SqlError(102, "Incorrect database name '" + name + "'.");
            lock (_lock)
            {
                using (var c = new SqliteConnection("Data Source=" + DatabasePath(name) + ";Pooling=False"))
                {
                    c.Open();
                    using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS sqlite_stat_dummy(x); DROP TABLE sqlite_stat_dummy;"; try { cmd.ExecuteNonQuery(); } catch (SqliteException) { } }
                }
                File.WriteAllText(Path.Combine(DataDir, name.ToLowerInvariant() + ".name"), name);
            }
        }

        int _dropCount;
        /// <summary>Counts dropped databases, so sessions reopen files that were dropped and made anew.</summary>
        public int DropCount => Volatile.Read(ref _dropCount);

        public void DropDatabase(string name)
        {
            lock (_lock)
            {
                Interlocked.Increment(ref _dropCount);
                SqliteConnection.ClearAllPools();
                foreach (var suffix in new[] { ".sqlite", ".sqlite-wal", ".sqlite-shm", ".name" })
                {
                    var p = Path.Combine(DataDir, name.ToLowerInvariant() + suffix);
                    if (File.Exists(p)) File.Delete(p);
                }
            }
        }

        public int NextSpid() => Interlocked.Increment(ref _nextSpid);

        /// <summary>The password of the login sa; when set, only sa with it logs in, as on a server with that one login.</summary>
        public string SaPassword { get; set; }

        /// <summary>
        /// With no sa password set, any user name with any password is accepted, unlike SQL Server,
        /// which checks the credentials of each login.
        /// </summary>
        public bool LoginAccepted(string user, string password) =>
            string.IsNullOrEmpty(SaPassword) || (string.Equals(user, "sa", StringComparison.OrdinalIgnoreCase) && password == SaPassword);
    }

    public static class Program
    {
        static void Usage()
        {
            Console.WriteLine("SqlServer stand-in: a TDS 7.4 server on 127.0.0.1 over SQLite files.");
            Console.WriteLine("  --port N      TCP port (default 1433; env SQLSERVER_PORT)");
            Console.WriteLine("  --data DIR    folder of the database files (default ./data; env SQLSERVER_DATA)");
            Console.WriteLine("  --sa-password P   the password of the login sa; others are refused (default: any login; env SQLSERVER_SA_PASSWORD)");
        }

        public static int Main(string[] args)
        {
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSERVER_PORT"), out var p) ? p : 1433;
            string data = Environment.GetEnvironmentVariable("SQLSERVER_DATA");
            if (string.IsNullOrEmpty(data)) data = "data";
            string saPassword = Environment.GetEnvironmentVariable("SQLSERVER_SA_PASSWORD");
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--sa-password": saPassword = args[++i]; break;
                    case "-h": case "--help": Usage(); return 0;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); Usage(); return 2;
                }
            }
            SQLitePCL.Batteries_V2.Init();
            var server = new Server(data) { SaPassword = saPassword };
            // Binds only the loopback address, whereas SQL Server with TCP enabled can accept
            // connections on its other network interfaces too.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port + ", data in " + server.DataDir);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var t = new Thread(() =>
                {
                    using (client)
                    {
                        var s = new Session(server, client.GetStream(), server.NextSpid());
                        s.Run();
                    }
                }) { IsBackground = true };
                t.Start();
            }
        }
    }
}
