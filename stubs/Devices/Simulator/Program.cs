// Stand-in for the clocking terminals and their SDKs: the command that declares simulated terminals and does at
// them what a person does at a terminal (punch, enrol a finger, place a finger on a reader).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DeviceConnections;

namespace DeviceSimulator
{
    /// <summary>
    /// Acts at a declared terminal from the command line: the first argument picks the command, and
    /// the rest are read as name-value pairs with leading dashes trimmed (an unpaired last argument
    /// is dropped). --data is passed on through the folder variable that Terminals reads. punch
    /// appends a record dated by --date or the terminal's own clock, and enroll/finger queue an
    /// event that a connected DeviceConnection's timer picks up. Exit code 2 means usage, 1 means
    /// any exception, such as a bad number or an undeclared terminal, and 0 means success.
    /// </summary>
    public static class Program
    {
        private const string Usage = @"DeviceSimulator COMMAND [--data DIR] [--ip IP] [--port PORT] [options]
  declare  --family ZK|Suprema|Anviz|KMTronic|FK|PC|Mobile|USB [--name N] [--model KIND] [--reader-model M]
           [--id N] [--suprema-type N] [--password N] [--login L --pwd P] [--clock-offset SECONDS]
           [--mac M] [--mask M] [--gateway G] [--version V]
  punch    --user N [--date ""yyyy-MM-dd HH:mm:ss""] [--inout N] [--verify N] [--workcode C] [--door N]
  enroll   --user N [--finger 0-9] --template BASE64 [--flag N]
  finger   --template BASE64 [--user N]        (a finger placed on the reader)
  show     (prints the terminal's file)
  list     (one line per declared terminal)
The data folder is --data, else DEVICE_SIMULATOR_DIR; a terminal is keyed by --ip and --port
(no --ip: the USB reader).";

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            Dictionary<string, string> o = new Dictionary<string, string>();
            for (int i = 1; i + 1 < args.Length; i += 2)
                o[args[i].TrimStart('-')] = args[i + 1];
            if (o.ContainsKey("data"))
                Environment.SetEnvironmentVariable(Terminals.FolderVariable, Path.GetFullPath(o["data"]));
            string ip = Get(o, "ip", null);
            int port = int.Parse(Get(o, "port", "0"));
            try
            {
                switch (args[0])
                {
                    case "declare":
                        Terminals.Declare(new SimulatedTerminal
                        {
                            Family = Get(o, "family", ""),
                            Name = Get(o, "name", null),
                            Model = Get(o, "model", null),
                            ReaderModel = Get(o, "reader-model", null),
                            Ip = ip,
                            Port = port,
                            DeviceId = uint.Parse(Get(o, "id", "0")),
                            SupremaType = int.Parse(Get(o, "suprema-type", "0")),
                            CommPassword = int.Parse(Get(o, "password", "0")),
                            Login = Get(o, "login", null),
                            Password = Get(o, "pwd", null),
                            ClockOffsetSeconds = double.Parse(Get(o, "clock-offset", "0"), CultureInfo.InvariantCulture),
                            Mac = Get(o, "mac", null),
                            Mask = Get(o, "mask", "255.255.255.0"),
                            Gateway = Get(o, "gateway", null),
                            Version = Get(o, "version", null)
                        });
                        break;
                    case "punch":
                        Change(ip, port, t => t.Logs.Add(new TerminalLog
                        {
                            User = int.Parse(Get(o, "user", "0")),
                            Date = o.ContainsKey("date") ? DateTime.ParseExact(o["date"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : t.Clock,
                            InOutMode = int.Parse(Get(o, "inout", "0")),
                            VerifyMode = int.Parse(Get(o, "verify", "1")),
                            WorkCode = Get(o, "workcode", "0"),
                            DoorId = int.Parse(Get(o, "door", "0"))
                        }));
                        break;
                    case "enroll":
                    case "finger":
                        Change(ip, port, t => t.Events.Add(new TerminalEvent
                        {
                            Kind = args[0],
                            User = int.Parse(Get(o, "user", "0")),
                            Finger = int.Parse(Get(o, "finger", "0")),
                            Template = Get(o, "template", ""),
                            Flag = int.Parse(Get(o, "flag", "1"))
                        }));
                        break;
                    case "show":
                        string path = Terminals.PathOf(ip, port);
                        if (!File.Exists(path))
                            throw new InvalidOperationException("no terminal declared at " + path);
                        Console.WriteLine(File.ReadAllText(path));
                        break;
                    case "list":
                        foreach (SimulatedTerminal t in Terminals.All())
                            Console.WriteLine("{0}:{1}\t{2}\t{3}\t{4} users, {5} records\t{6}", t.Ip ?? "usb", t.Port, t.Family, t.Name, t.Users.Count, t.Logs.Count, t.Mac);
                        break;
                    default:
                        Console.Error.WriteLine(Usage);
                        return 2;
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        private static string Get(Dictionary<string, string> o, string key, string otherwise)
        {
            string v;
            return o.TryGetValue(key, out v) ? v : otherwise;
        }

        private static void Change(string ip, int port, Action<SimulatedTerminal> change)
        {
            if (!Terminals.Update(ip, port, t => { change(t); return true; }))
                throw new InvalidOperationException("no terminal declared at " + Terminals.PathOf(ip, port));
        }
    }
}
