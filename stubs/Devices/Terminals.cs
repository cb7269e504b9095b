// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the simulated terminals.
// Each terminal is one JSON file <ip>_<port>.json in a data folder on this machine; it holds what a terminal
// keeps (users, fingerprints, faces, work codes, clock, attendance logs, relays) and the connections read and
// write it. A terminal not declared there does not answer.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DeviceConnections
{
    /// <summary>
    /// The data folder of the simulated terminals: the environment variable DEVICE_SIMULATOR_DIR, else the
    /// appSettings key "DeviceSimulatorDir" of the running program, else the folder "Terminals" beside it.
    /// </summary>
    public static class Terminals
    {
        public const string FolderVariable = "DEVICE_SIMULATOR_DIR";
        public const string FolderSetting = "DeviceSimulatorDir";

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            DateFormatString = "yyyy-MM-dd HH:mm:ss",
            DateTimeZoneHandling = DateTimeZoneHandling.Local,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { new StringEnumConverter() }
        };

        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable(FolderVariable);
                if (string.IsNullOrEmpty(dir))
                {
                    try { dir = ConfigurationManager.AppSettings[FolderSetting]; }
                    catch { dir = null; }
                }
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Terminals");
                return dir;
            }
        }

        /// <summary>
        /// File of the terminal at ip:port; a connection without an address (USB) uses "usb".
        /// </summary>
        public static string PathOf(string ip, int port)
        {
            string key = string.IsNullOrEmpty(ip) ? "usb" : ip.Trim() + "_" + port;
            return Path.Combine(Folder, key + ".json");
        }

        public static bool Exists(string ip, int port)
        {
            return File.Exists(PathOf(ip, port));
        }

        /// <summary>
        /// Writes a terminal's file, creating the data folder if needed.
        /// </summary>
        public static void Declare(SimulatedTerminal terminal)
        {
            if (string.IsNullOrEmpty(terminal.Mac))
                terminal.Mac = MacFor(terminal.Ip, terminal.Port);
            Directory.CreateDirectory(Folder);
            using (TerminalFile f = Open(PathOf(terminal.Ip, terminal.Port), FileMode.OpenOrCreate))
                Save(f.Stream, terminal);
        }

        /// <summary>
        /// A locally administered MAC address that stays the same for the same first address.
        /// </summary>
        public static string MacFor(string ip, int port)
        {
            byte[] h;
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                h = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes((ip ?? "usb") + "_" + port));
            return string.Format("02:00:{0:X2}:{1:X2}:{2:X2}:{3:X2}", h[0], h[1], h[2], h[3]);
        }

        /// <summary>
        /// Reads the terminal at ip:port, or null when none is declared there.
        /// </summary>
        public static SimulatedTerminal Read(string ip, int port)
        {
            string path = PathOf(ip, port);
            if (!File.Exists(path))
                return null;
            using (TerminalFile f = Open(path, FileMode.Open))
                return Load(f.Stream);
        }

        /// <summary>
        /// Runs a change on the stored terminal under an exclusive lock of its file and saves it. Returns
        /// default(T) without running the change when the terminal is not declared. A change of the terminal's
        /// address (Ip, Port) moves its file to the new address; it fails when another terminal answers there.
        /// </summary>
        public static T Update<T>(string ip, int port, Func<SimulatedTerminal, T> change)
        {
            string path = PathOf(ip, port);
            if (!File.Exists(path))
                return default(T);
            using (TerminalFile f = Open(path, FileMode.Open))
            {
                SimulatedTerminal t = Load(f.Stream) ?? new SimulatedTerminal();
                T result = change(t);
                string moved = PathOf(t.Ip, t.Port);
                if (moved != path && File.Exists(moved))
                    throw new IOException("another terminal answers at " + t.Ip + ":" + t.Port);
                Save(f.Stream, t);
                if (moved != path)
                    File.Move(path, moved);
                return result;
            }
        }

        private static void Save(FileStream fs, SimulatedTerminal t)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(t, JsonSettings));
            fs.SetLength(0);
            fs.Position = 0;
            fs.Write(data, 0, data.Length);
        }

        /// <summary>
        /// All declared terminals, in file name order.
        /// </summary>
        public static List<SimulatedTerminal> All()
        {
            List<SimulatedTerminal> list = new List<SimulatedTerminal>();
            if (!Directory.Exists(Folder))
                return list;
            foreach (string path in Directory.GetFiles(Folder, "*.json").OrderBy(p => p, StringComparer.Ordinal))
            {
                try
                {
                    using (TerminalFile f = Open(path, FileMode.Open))
                    {
                        SimulatedTerminal t = Load(f.Stream);
                        if (t != null)
                            list.Add(t);
                    }
                }
                catch (JsonException) { }
            }
            return list;
        }

        private static SimulatedTerminal Load(FileStream fs)
        {
            if (fs.Length == 0)
                return null;
            fs.Position = 0;
            StreamReader reader = new StreamReader(fs, System.Text.Encoding.UTF8, true, 4096, true);
            return JsonConvert.DeserializeObject<SimulatedTerminal>(reader.ReadToEnd(), JsonSettings);
        }

        /// <summary>
        /// Opens a terminal file for one program at a time: the file &lt;name&gt;.lock, created only when absent, is
        /// the lock, so that other processes wait too (up to five seconds; an older lock is taken as left over).
        /// </summary>
        private static TerminalFile Open(string path, FileMode mode)
        {
            string lockPath = path + ".lock";
            for (int i = 0; ; i++)
            {
                try
                {
                    FileStream held = new FileStream(lockPath, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                    try
                    {
                        return new TerminalFile(new FileStream(path, mode, FileAccess.ReadWrite, FileShare.None), held, lockPath);
                    }
                    catch
                    {
                        held.Dispose();
                        File.Delete(lockPath);
                        throw;
                    }
                }
                catch (IOException e) when (File.Exists(lockPath) || e.HResult == unchecked((int)0x80070050)) // the lock is held, or was and is freed since
                {
                    if (i >= 100)
                    {
                        try { File.Delete(lockPath); } catch (IOException) { }
                        i = 0;
                    }
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// A terminal file held under its lock.
        /// </summary>
        private sealed class TerminalFile : IDisposable
        {
            public readonly FileStream Stream;
            private readonly FileStream held;
            private readonly string lockPath;

            public TerminalFile(FileStream stream, FileStream held, string lockPath)
            {
                Stream = stream;
                this.held = held;
                this.lockPath = lockPath;
            }

            public void Dispose()
            {
                Stream.Dispose();
                held.Dispose();
                try { File.Delete(lockPath); } catch (IOException) { }
            }
        }
    }

    /// <summary>
    /// What a simulated terminal keeps.
    /// </summary>
    public class SimulatedTerminal
    {
        /// <summary>Family of the terminal: ZK, Suprema, Anviz, KMTronic, FK, PC, Mobile or USB. Empty answers any connector.</summary>
        public string Family { get; set; }
        /// <summary>Optional kind the terminal reports to the ZK connectors (a TimeTrackDevicesType name, e.g. Bioface_G).</summary>
        public string Model { get; set; }
        /// <summary>Optional reader model (a TypeDevicesModels name).</summary>
        public string ReaderModel { get; set; }
        public string Name { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        /// <summary>Suprema/Anviz terminal id (serial number); 0 accepts any.</summary>
        public uint DeviceId { get; set; }
        /// <summary>Model code answered to the Suprema LAN search (0 BioStation, 1 BioEntry Plus, 2 BioLite Net, ...).</summary>
        public int SupremaType { get; set; }
        /// <summary>Communication password (ZK, FK); 0 means none.</summary>
        public int CommPassword { get; set; }
        /// <summary>Login and password of a relay board (KMTronic); empty means none.</summary>
        public string Login { get; set; }
        public string Password { get; set; }
        /// <summary>Network settings: MAC address (the LAN search and changes by broadcast name it), mask, gateway,
        /// DHCP, the server the terminal reports to and whether it takes its clock from it.</summary>
        public string Mac { get; set; }
        public string Mask { get; set; } = "255.255.255.0";
        public string Gateway { get; set; }
        public bool Dhcp { get; set; }
        public bool UseServer { get; set; }
        public string ServerIp { get; set; }
        public int ServerPort { get; set; }
        public bool SyncTime { get; set; }
        /// <summary>Firmware version.</summary>
        public string Version { get; set; }
        /// <summary>Seconds the terminal's clock is ahead of this machine's clock.</summary>
        public double ClockOffsetSeconds { get; set; }
        public DateTime? ClockSetAt { get; set; }
        public List<TerminalUser> Users { get; set; } = new List<TerminalUser>();
        public List<TerminalWorkCode> WorkCodes { get; set; } = new List<TerminalWorkCode>();
        public List<TerminalLog> Logs { get; set; } = new List<TerminalLog>();
        public List<TerminalRelay> Relays { get; set; } = new List<TerminalRelay>();
        /// <summary>Things done at the terminal that a connected program is told of (finger placed, enrolment).</summary>
        public List<TerminalEvent> Events { get; set; } = new List<TerminalEvent>();

        [JsonIgnore]
        public DateTime Clock => DateTime.Now.AddSeconds(ClockOffsetSeconds);
    }

    public class TerminalUser
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public int Privilege { get; set; }
        public bool Enabled { get; set; } = true;
        public string Card { get; set; }
        public string Group { get; set; }
        public string TimeZones { get; set; }
        public List<TerminalFinger> Fingers { get; set; } = new List<TerminalFinger>();
        /// <summary>Face template, base64.</summary>
        public string Face { get; set; }
    }

    public class TerminalFinger
    {
        /// <summary>Finger index 0-9.</summary>
        public int Index { get; set; }
        /// <summary>Template, base64.</summary>
        public string Template { get; set; }
        /// <summary>Template kind (1 normal, 2 backup; 31/32 duress).</summary>
        public int Flag { get; set; } = 1;
    }

    public class TerminalWorkCode
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One attendance record, with the fields the callers read (dwEnrollNumber, dwVerifyMode, ...).
    /// </summary>
    public class TerminalLog
    {
        public int User { get; set; }
        public DateTime Date { get; set; }
        public int VerifyMode { get; set; } = 1;
        public int InOutMode { get; set; }
        public string WorkCode { get; set; } = "0";
        public int DoorId { get; set; }
        public int TnaEvent { get; set; }
        public int EventType { get; set; }
        /// <summary>Set once a program has downloaded the record (GetNewRecords gives only unread ones).</summary>
        public bool Read { get; set; }
    }

    public class TerminalRelay
    {
        public int Relay { get; set; }
        public DateTime OpenedAt { get; set; }
        public int Seconds { get; set; }
    }

    public class TerminalEvent
    {
        /// <summary>"swipe" (a finger placed to identify), "finger" (a finger read) or "enroll" (a finger enrolled).</summary>
        public string Kind { get; set; }
        public int User { get; set; }
        public int Finger { get; set; }
        /// <summary>Template, base64 (enrol: stored on the user too).</summary>
        public string Template { get; set; }
        public int Flag { get; set; } = 1;
    }
}
