// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the connectors of the
// supported terminal kinds, one factory per kind, with the arguments the service passes from the Devices table.
using System;
using static DeviceConnections.DeviceConnection;

namespace DeviceConnections
{
    public class SuportedDevices
    {
        /// <summary>ZK card (RFID) terminal.</summary>
        public static DeviceConnection ZkRfidDevice(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZkConnector, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK fingerprint terminal.</summary>
        public static DeviceConnection ZkBioDevice(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZkBioConnector, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK iClock terminal.</summary>
        public static DeviceConnection ZkIClockDevice(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZkIClockConector, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK iClock terminal with work codes.</summary>
        public static DeviceConnection ZkIClockWorkCodeDevice(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZkIClockConectorWorkCode, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK terminal of the newer firmware.</summary>
        public static DeviceConnection ZkNewDevice(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZkNewConnector, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK face terminal.</summary>
        public static DeviceConnection ZKiFaceConnector(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZKiFace, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK terminal of any model.</summary>
        public static DeviceConnection ZkUniversalConnector(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool isAdms, object admsServer, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZKUniversal, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>ZK fingerprint terminal read over USB/network.</summary>
        public static DeviceConnection ZkUSBBioDevice(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZkUSBBioConnector, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, false, deleteMovimentsAfterImport);
        }

        /// <summary>ZK USB reader (its records are not downloaded by the service).</summary>
        public static DeviceConnection ZkUSB_v10_Connector(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.iClockUSB, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, false, deleteMovimentsAfterImport);
        }

        /// <summary>FK T58T terminal.</summary>
        public static DeviceConnection FKT58TConnector(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            DeviceConnection dev = Zk(TimeTrackDevicesType.FKT58T, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, false, deleteMovimentsAfterImport);
            dev.Family = "FK";
            return dev;
        }

        /// <summary>ZK InBio access controller.</summary>
        public static DeviceConnection ZKInBioConnector(string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, int number, string doorsPassword, bool useDoors, bool isTime, bool isAccess, bool isAdms, object admsServer, bool deleteMovimentsAfterImport, int doors, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Zk(TimeTrackDevicesType.ZKInBio, idDevice, name, location, password, ipAddress, port, enable, isTime, isAccess, isAdms, deleteMovimentsAfterImport);
        }

        /// <summary>Anviz terminal (reached at its address and port number).</summary>
        public static DeviceConnection AnvizConnector(string idDevice, string name, string location, int password, string ipAddress, string ipServer, int portNumber, int serialNumber, int timerInterval, int anvizMode, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            DeviceConnection dev = New("Anviz", TimeTrackDevicesType.ANVIZNEW, idDevice, name, location, ipAddress, portNumber, isTime, isAccess, deleteMovimentsAfterImport);
            dev.CommPassword = password;
            dev.SerialNumber = (uint)Math.Max(0, serialNumber);
            return dev;
        }

        /// <summary>Anviz terminal (reached at its address and port number).</summary>
        public static DeviceConnection AnvizConnectorT50(string idDevice, string name, string location, int password, string ipAddress, string ipServer, int portNumber, int serialNumber, int timerInterval, int anvizMode, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            DeviceConnection dev = New("Anviz", TimeTrackDevicesType.AnvizT50, idDevice, name, location, ipAddress, portNumber, isTime, isAccess, deleteMovimentsAfterImport);
            dev.CommPassword = password;
            dev.SerialNumber = (uint)Math.Max(0, serialNumber);
            return dev;
        }

        /// <summary>Suprema terminal; the server given becomes the device's connection.</summary>
        public static DeviceConnection SupremaConnector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Suprema(server, TimeTrackDevicesType.BioStationBioStarSQL, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Suprema terminal; the server given becomes the device's connection.</summary>
        public static DeviceConnection SupremaBioLiteConnector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Suprema(server, TimeTrackDevicesType.BioLiteNet, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Suprema terminal; the server given becomes the device's connection.</summary>
        public static DeviceConnection SupremaBiostation2Connector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Suprema(server, TimeTrackDevicesType.BioStation2, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Suprema terminal; the server given becomes the device's connection.</summary>
        public static DeviceConnection SupremaFaceStationConnector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Suprema(server, TimeTrackDevicesType.FaceStation, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Suprema terminal; the server given becomes the device's connection.</summary>
        public static DeviceConnection SupremaBioEntryConnector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Suprema(server, TimeTrackDevicesType.BioEntryPlus, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Suprema terminal; the server given becomes the device's connection.</summary>
        public static DeviceConnection SupremaXpassConnector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return Suprema(server, TimeTrackDevicesType.Xpass, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Suprema terminal of firmware 2.</summary>
        public static DeviceConnection SupremaFirmware2Connector(string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, int timerInterval, int supremaMode, SupremaServer.SupremaServer server, bool captureFingerOnHand, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            SupremaServer.SupremaServer dev = Suprema(server, TimeTrackDevicesType.BioStation2, idDevice, name, location, serialNumber, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
            dev.CaptureFingerOnHand = captureFingerOnHand;
            return dev;
        }

        /// <summary>Suprema USB reader (the terminal file "usb").</summary>
        public static DeviceConnection SupremaUSBConnector(string idDevice, string name, string location, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return New("USB", TimeTrackDevicesType.SupremaUSB, idDevice, name, location, "", 0, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Clocking on a PC (the terminal file &lt;ip&gt;_0).</summary>
        public static DeviceConnection PCConnector(string idDevice, string name, string location, string ipAddress, string code, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return New("PC", TimeTrackDevicesType.PC, idDevice, name, location, ipAddress, 0, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>Clocking on a phone (the terminal file &lt;ip&gt;_0).</summary>
        public static DeviceConnection MobileConnector(string idDevice, string name, string location, string ipAddress, string code, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            return New("Mobile", TimeTrackDevicesType.Mobile, idDevice, name, location, ipAddress, 0, isTime, isAccess, deleteMovimentsAfterImport);
        }

        /// <summary>KMTronic relay board (login and password of the board).</summary>
        public static DeviceConnection KMTronicConector(string idDevice, string name, string location, string ipAddress, int port, bool enable, string login, string password, bool isTime, bool isAccess, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int timeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int flags)
        {
            DeviceConnection dev = New("KMTronic", TimeTrackDevicesType.KMTronicConector, idDevice, name, location, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
            dev.Enable = enable;
            dev.Login = login;
            dev.Password = password;
            return dev;
        }

        private static DeviceConnection New(string family, TimeTrackDevicesType type, string idDevice, string name, string location, string ipAddress, int port, bool isTime, bool isAccess, bool deleteMovimentsAfterImport)
        {
            DeviceConnection dev = new DeviceConnection(family, type, idDevice, name, location, ipAddress, port);
            Fill(dev, isTime, isAccess, deleteMovimentsAfterImport);
            return dev;
        }

        private static void Fill(DeviceConnection dev, bool isTime, bool isAccess, bool deleteMovimentsAfterImport)
        {
            dev.IsTimeDevice = isTime;
            dev.IsAccessDevice = isAccess;
            dev.DeleteMovimentsAfterImport = deleteMovimentsAfterImport;
        }

        /// <summary>
        /// A ZK-family connection. A terminal declared with a model reports it as the connection's kind.
        /// </summary>
        private static DeviceConnection Zk(TimeTrackDevicesType type, string idDevice, string name, string location, int password, string ipAddress, int port, bool enable, bool isTime, bool isAccess, bool isAdms, bool deleteMovimentsAfterImport)
        {
            SimulatedTerminal t = null;
            try { t = Terminals.Read(ipAddress, port); } catch (Exception) { }
            DeviceConnection dev = New("ZK", ParseEnum(t?.Model, type), idDevice, name, location, ipAddress, port, isTime, isAccess, deleteMovimentsAfterImport);
            dev.Enable = enable;
            dev.CommPassword = password;
            dev.IsAdms = isAdms;
            return dev;
        }

        private static SupremaServer.SupremaServer Suprema(SupremaServer.SupremaServer server, TimeTrackDevicesType type, string idDevice, string name, string location, uint serialNumber, string ipAddress, int port, bool isTime, bool isAccess, bool deleteMovimentsAfterImport)
        {
            SupremaServer.SupremaServer dev = server ?? new SupremaServer.SupremaServer();
            dev.Family = "Suprema";
            dev.TimeTrackDeviceType = type;
            dev.IdDevice = idDevice;
            dev.Name = name;
            dev.Location = location;
            dev.Ip = ipAddress;
            dev.Port = port;
            dev.SerialNumber = serialNumber;
            Fill(dev, isTime, isAccess, deleteMovimentsAfterImport);
            return dev;
        }
    }
}
