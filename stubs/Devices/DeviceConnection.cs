// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the connection to one
// terminal (ZK, Suprema, Anviz, FK, KMTronic relay board, PC/mobile clocking), built by SuportedDevices from a row
// of the Devices table. It talks to the simulated terminal declared at its IP and port (Terminals.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;

namespace DeviceConnections
{
    public class DeviceConnection
    {
        #region Types

        /// <summary>
        /// Kinds of terminal a connection is.
        /// </summary>
        public enum TimeTrackDevicesType
        {
            Unknown,
            ZkConnector,
            ZkBioConnector,
            ZkIClockConector,
            ZkIClockConectorWorkCode,
            ZkUSBBioConnector,
            ZkNewConnector,
            ZKUniversal,
            ZKiFace,
            ZKInBio,
            iClockUSB,
            eAC_USB,
            CX2007,
            ICLOCKMB,
            ICLOCKMB10VF,
            Bioface_G,
            Bioface_G_SpeedFace,
            Bioface_G_Flex525,
            Bioface_H,
            Bioface_Life_525,
            Bioface_Life_525_Wifi,
            Vbox,
            FKT58T,
            ANVIZNEW,
            AnvizT50,
            LX50,
            KMTronicConector,
            BioStationBioStarSQL,
            BioStation2,
            BioStationT2,
            BioLiteNet,
            BioEntryPlus,
            Xpass,
            FaceStation,
            FaceStation2,
            FaceStation2PLUS,
            FaceLiteStation,
            SupremaUSB,
            PC,
            Mobile
        }

        #endregion

        #region Events

        public event EventHandler<FingerEventArgs> OnFingerCaptured;
        public event EventHandler<EnrollFingerEventArgs> OnEnrollFingerCaptured;
        public event EventHandler OnFingerSwipe;
        public event EventHandler<EnrollFingerUSBEventArgs> OnEnrollFingerCapturedForUSBDevice;

        #endregion

        #region Properties

        public string IdDevice { get; internal set; }
        public string Name { get; internal set; }
        internal string Location;
        public string Ip { get; internal set; }
        internal int Port;
        public bool Enable { get; set; }
        public bool Connected { get; set; }
        public TimeTrackDevicesType TimeTrackDeviceType { get; internal set; }
        public bool IsTimeDevice { get; internal set; }
        internal bool IsAccessDevice;
        public bool IsAdms { get; internal set; }
        public bool DeleteMovimentsAfterImport { get; internal set; }
        /// <summary>Person being enrolled or identified.</summary>
        public int IDPerson { get; set; }
        public DeviceInfo DeviceInfo { get; } = new DeviceInfo();
        /// <summary>The finger reader of the terminal is reachable (the connection is open).</summary>
        public bool IsConnectedFinger => Connected;
        /// <summary>The finger reader is held by this program and can capture.</summary>
        public bool uCanCaptureFinger => Connected && capturing;

        /// <summary>Family the connector speaks to (ZK, Suprema, Anviz, KMTronic, FK, PC, Mobile, USB).</summary>
        internal string Family;
        internal int CommPassword;
        internal uint SerialNumber;
        internal string Login;
        internal string Password;

        private bool capturing;
        private Timer eventTimer;
        private SynchronizationContext context;
        private static bool sdkReady;

        #endregion

        internal DeviceConnection(string family, TimeTrackDevicesType type, string idDevice, string name, string location, string ip, int port)
        {
            Family = family;
            TimeTrackDeviceType = type;
            IdDevice = idDevice;
            Name = name;
            Location = location;
            Ip = ip;
            Port = port;
            Enable = true;
        }

        #region Connection

        /// <summary>
        /// Starts the terminal SDK for the process (once is enough for every connection).
        /// </summary>
        public bool InitSDK()
        {
            sdkReady = true;
            return sdkReady;
        }

        /// <summary>
        /// Connects to the terminal at Ip:Port. Succeeds when a terminal is declared there, of this connector's
        /// family, with the same id (Suprema/Anviz serial) and communication password or login.
        /// </summary>
        public bool ConnectEthernet()
        {
            SimulatedTerminal t = Terminals.Read(Ip, Port);
            Connected = t != null && Accepts(t);
            if (Connected)
            {
                capturing = true;
                DeviceInfo.Model = ParseEnum(t.ReaderModel, TypeDevicesModels.Unknown);
                context = SynchronizationContext.Current;
                eventTimer = new Timer(_ => PollEvents(), null, 500, 500);
            }
            return Connected;
        }

        private bool Accepts(SimulatedTerminal t)
        {
            if (!string.IsNullOrEmpty(t.Family) && !string.Equals(t.Family, Family, StringComparison.OrdinalIgnoreCase))
                return false;
            if (t.CommPassword != 0 && t.CommPassword != CommPassword)
                return false;
            if (SerialNumber != 0 && t.DeviceId != 0 && t.DeviceId != SerialNumber)
                return false;
            if (!string.IsNullOrEmpty(t.Login) && (t.Login != Login || (t.Password ?? "") != (Password ?? "")))
                return false;
            return true;
        }

        public void Disconnect()
        {
            eventTimer?.Dispose();
            eventTimer = null;
            capturing = false;
            Connected = false;
        }

        /// <summary>
        /// Reads the terminal again; false when it no longer answers.
        /// </summary>
        public bool RefreshData()
        {
            if (!Connected)
                return false;
            SimulatedTerminal t = Terminals.Read(Ip, Port);
            if (t == null)
                Disconnect();
            return t != null;
        }

        /// <summary>
        /// Runs a change on the terminal when connected; default(T) otherwise.
        /// </summary>
        private T OnTerminal<T>(Func<SimulatedTerminal, T> change)
        {
            if (!Connected)
                return default(T);
            return Terminals.Update(Ip, Port, change);
        }

        #endregion

        #region Clock, status and relays

        /// <summary>
        /// Sets the terminal's clock to this machine's clock.
        /// </summary>
        public bool SetDeviceTime(int machineNumber)
        {
            return OnTerminal(t =>
            {
                t.ClockOffsetSeconds = 0;
                t.ClockSetAt = DateTime.Now;
                return true;
            });
        }

        /// <summary>
        /// A status value of the terminal: 2 users, 3 fingerprint templates, 6 attendance records; -1 when not connected.
        /// </summary>
        public int GetDeviceStatus(int status)
        {
            if (!Connected)
                return -1;
            SimulatedTerminal t = Terminals.Read(Ip, Port);
            if (t == null)
                return -1;
            switch (status)
            {
                case 2: return t.Users.Count;
                case 3: return t.Users.Sum(u => u.Fingers.Count);
                case 6: return t.Logs.Count;
                default: return 0;
            }
        }

        /// <summary>
        /// Opens a relay (door, siren) for some seconds.
        /// </summary>
        public bool UnlockDoor(int delay, int relay)
        {
            return OnTerminal(t =>
            {
                t.Relays.Add(new TerminalRelay { Relay = relay, OpenedAt = DateTime.Now, Seconds = delay });
                return true;
            });
        }

        /// <summary>
        /// Reads the terminal's clock; false when not connected.
        /// </summary>
        public bool GetDeviceTime(ref DateTime time)
        {
            if (!Connected)
                return false;
            SimulatedTerminal t = Terminals.Read(Ip, Port);
            if (t == null)
                return false;
            time = t.Clock;
            return true;
        }

        #endregion

        #region Network settings

        /// <summary>
        /// Reads the terminal's network settings (IP, mask, gateway, MAC, firmware version); false when not connected.
        /// </summary>
        public bool GetNetworkSettings(ref string ip, ref string mask, ref string gateway, ref string mac, ref string version)
        {
            if (!Connected)
                return false;
            SimulatedTerminal t = Terminals.Read(Ip, Port);
            if (t == null)
                return false;
            ip = t.Ip;
            mask = t.Mask;
            gateway = t.Gateway;
            mac = t.Mac;
            version = t.Version;
            return true;
        }

        /// <summary>
        /// Writes the terminal's IP, mask and gateway. The terminal restarts on its new address, so the connection
        /// is closed; false when not connected, an address is not valid or another terminal has the new address.
        /// </summary>
        public bool SetNetworkSettings(string ip, string mask, string gateway)
        {
            System.Net.IPAddress parsed;
            if (!Connected || !System.Net.IPAddress.TryParse(ip ?? "", out parsed) || !System.Net.IPAddress.TryParse(mask ?? "", out parsed)
                || (!string.IsNullOrEmpty(gateway) && !System.Net.IPAddress.TryParse(gateway, out parsed)))
                return false;
            bool done;
            try
            {
                done = OnTerminal(t =>
                {
                    t.Ip = ip;
                    t.Mask = mask;
                    t.Gateway = gateway;
                    return true;
                });
            }
            catch (System.IO.IOException)
            {
                return false;
            }
            if (done)
            {
                Disconnect();
                Ip = ip;
            }
            return done;
        }

        #endregion

        #region Attendance logs

        /// <summary>
        /// The terminal's attendance records (those between startDate and endDate when onlyPeriod), as rows with
        /// dwEnrollNumber, dwVerifyMode, dwInOUTMode, dwWorkCode, dwDate, doorID, tnaEvent and eventType.
        /// </summary>
        public DataTable GetGeneralLogData(bool onlyPeriod, DateTime startDate, DateTime endDate)
        {
            List<TerminalLog> logs = OnTerminal(t =>
            {
                List<TerminalLog> list = t.Logs.Where(l => !onlyPeriod || (l.Date >= startDate && l.Date <= endDate)).ToList();
                list.ForEach(l => l.Read = true);
                return list;
            });
            return LogTable(logs);
        }

        /// <summary>
        /// The records not downloaded yet.
        /// </summary>
        public DataTable GetNewRecords()
        {
            List<TerminalLog> logs = OnTerminal(t =>
            {
                List<TerminalLog> list = t.Logs.Where(l => !l.Read).ToList();
                list.ForEach(l => l.Read = true);
                return list;
            });
            return LogTable(logs);
        }

        /// <summary>
        /// Deletes the terminal's records (those between startDate and endDate when onlyPeriod).
        /// </summary>
        public bool ClearLog(bool onlyPeriod, DateTime startDate, DateTime endDate)
        {
            return OnTerminal(t =>
            {
                t.Logs.RemoveAll(l => !onlyPeriod || (l.Date >= startDate && l.Date <= endDate));
                return true;
            });
        }

        private static DataTable LogTable(List<TerminalLog> logs)
        {
            DataTable dt = new DataTable("Logs");
            dt.Columns.Add("dwEnrollNumber", typeof(int));
            dt.Columns.Add("dwVerifyMode", typeof(int));
            dt.Columns.Add("dwInOUTMode", typeof(int));
            dt.Columns.Add("dwWorkCode", typeof(string));
            dt.Columns.Add("dwDate", typeof(DateTime));
            dt.Columns.Add("doorID", typeof(int));
            dt.Columns.Add("tnaEvent", typeof(int));
            dt.Columns.Add("eventType", typeof(int));
            if (logs == null)
                return dt;
            foreach (TerminalLog l in logs.OrderBy(l => l.Date))
                dt.Rows.Add(l.User, l.VerifyMode, l.InOutMode, l.WorkCode ?? "0", l.Date, l.DoorId, l.TnaEvent, l.EventType);
            return dt;
        }

        #endregion

        #region Users, templates and work codes

        /// <summary>
        /// Adds or changes a user on the terminal.
        /// </summary>
        public bool SetUserInfo(int enrollNumber, string name, string password, int privilege, bool enabled, string card, string group, string timeZones)
        {
            return OnTerminal(t =>
            {
                TerminalUser u = t.Users.FirstOrDefault(x => x.Number == enrollNumber);
                if (u == null)
                {
                    u = new TerminalUser { Number = enrollNumber };
                    t.Users.Add(u);
                }
                u.Name = name;
                u.Password = password;
                u.Privilege = privilege;
                u.Enabled = enabled;
                u.Card = card;
                u.Group = group;
                u.TimeZones = timeZones;
                return true;
            });
        }

        /// <summary>
        /// Deletes enrolment data of a user: backupNumber 0-9 one fingerprint, 11 the face, 12 the user with all
        /// his data. False when the terminal has no such data.
        /// </summary>
        public bool DeleteEnrollData(int enrollNumber, int backupNumber)
        {
            return OnTerminal(t =>
            {
                TerminalUser u = t.Users.FirstOrDefault(x => x.Number == enrollNumber);
                if (u == null)
                    return false;
                if (backupNumber == 12)
                    return t.Users.Remove(u);
                if (backupNumber == 11)
                {
                    bool had = u.Face != null;
                    u.Face = null;
                    return had;
                }
                if (backupNumber >= 0 && backupNumber <= 9)
                    return u.Fingers.RemoveAll(f => f.Index == backupNumber) > 0;
                return false;
            });
        }

        /// <summary>
        /// Adds or renames a work code; returns "ok", or why it was not stored.
        /// </summary>
        public string setWorkCode(string code, string name)
        {
            if (!Connected)
                return "not connected";
            if (string.IsNullOrEmpty(code))
                return "empty code";
            return Terminals.Update(Ip, Port, t =>
            {
                TerminalWorkCode w = t.WorkCodes.FirstOrDefault(x => x.Code == code);
                if (w == null)
                    t.WorkCodes.Add(w = new TerminalWorkCode { Code = code });
                w.Name = name;
                return "ok";
            }) ?? "no terminal";
        }

        /// <summary>
        /// Deletes a work code; "-1" deletes them all.
        /// </summary>
        public bool deleteWorkCode(string code)
        {
            return OnTerminal(t => code == "-1" ? t.WorkCodes.RemoveAll(x => true) >= 0 : t.WorkCodes.RemoveAll(x => x.Code == code) > 0);
        }

        /// <summary>
        /// The users of the terminal at the given device's address (number, name, card, privilege, fingers).
        /// </summary>
        public ArrayList BrowseDevice(CurrentDeviceInfo device)
        {
            SimulatedTerminal t = Terminals.Read(device.IpMachine, device.PortMachine);
            if (t == null || (t.CommPassword != 0 && t.CommPassword != device.PasswordMachine))
                throw new InvalidOperationException("The device " + device.IpMachine + ":" + device.PortMachine + " does not answer.");
            return new ArrayList(t.Users.OrderBy(u => u.Number).ToList());
        }

        #endregion

        #region Finger reader

        /// <summary>Releases the finger reader.</summary>
        public void FreeFingerLector()
        {
            capturing = false;
        }

        /// <summary>Leaves enrolment mode on the reader.</summary>
        public void Slk20DrEnrollmentExit()
        {
            capturing = false;
        }

        public void StopCapture()
        {
            capturing = false;
        }

        /// <summary>
        /// Tells the program what was done at the terminal since the last look (fingers placed, enrolments); an
        /// enrolled finger is stored on the user as the terminal does.
        /// </summary>
        private void PollEvents()
        {
            List<TerminalEvent> events = null;
            try
            {
                SimulatedTerminal now = Terminals.Read(Ip, Port);
                if (now == null || now.Events.Count == 0)
                    return;
                events = Terminals.Update(Ip, Port, t =>
                {
                    List<TerminalEvent> list = t.Events.ToList();
                    t.Events.Clear();
                    foreach (TerminalEvent e in list.Where(e => e.Kind == "enroll"))
                    {
                        TerminalUser u = t.Users.FirstOrDefault(x => x.Number == e.User);
                        if (u == null)
                            t.Users.Add(u = new TerminalUser { Number = e.User, Name = e.User.ToString() });
                        u.Fingers.RemoveAll(f => f.Index == e.Finger);
                        u.Fingers.Add(new TerminalFinger { Index = e.Finger, Template = e.Template, Flag = e.Flag });
                    }
                    return list;
                });
            }
            catch (Exception) { }
            if (events == null || events.Count == 0 || !Connected)
                return;
            if (context != null)
                context.Post(_ => Raise(events), null);
            else
                Raise(events);
        }

        private void Raise(List<TerminalEvent> events)
        {
            foreach (TerminalEvent e in events)
            {
                switch (e.Kind)
                {
                    case "swipe":
                        OnFingerSwipe?.Invoke(this, EventArgs.Empty);
                        break;
                    case "finger":
                        OnFingerCaptured?.Invoke(this, new FingerEventArgs(e.User, e.Finger, e.Template));
                        break;
                    case "enroll":
                        if (!capturing)
                            break;
                        OnEnrollFingerCaptured?.Invoke(this, new EnrollFingerEventArgs(e.User, e.Finger, e.Template, e.Flag));
                        OnEnrollFingerCapturedForUSBDevice?.Invoke(this, new EnrollFingerUSBEventArgs(e.User, e.Finger, e.Template, e.Flag));
                        break;
                }
            }
        }

        #endregion

        internal static T ParseEnum<T>(string value, T otherwise) where T : struct
        {
            T parsed;
            return !string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out parsed) ? parsed : otherwise;
        }
    }
}
