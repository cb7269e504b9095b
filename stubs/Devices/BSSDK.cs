// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the Suprema SDK calls
// of the device tool (start, open the UDP channel, search the LAN, read and write a terminal's network settings,
// read its clock). The LAN is the simulated terminals' folder: the search finds every terminal declared there of
// the Suprema family.
using System;
using System.Linq;
using System.Net;
using System.Threading;
using DeviceConnections;

/// <summary>
/// Network settings of a Suprema terminal; addresses with their first octet in the low byte, flags 0 or 1.
/// </summary>
public struct BSNetworkConfig
{
    public int useDHCP;
    public uint ipAddr;
    public uint subnetMask;
    public uint gateway;
    public int port;
    public int useServer;
    public uint serverIP;
    public int serverPort;
    public int syncTimeWithServer;
}

public static class BSSDK
{
    public const int BS_SUCCESS = 0;
    public const int BS_ERR_NOT_INITIALIZED = -1;
    public const int BS_ERR_INVALID_HANDLE = -2;
    public const int BS_ERR_NOT_FOUND = -3;
    public const int BS_ERR_INVALID_ADDRESS = -4;

    private static bool initialized;
    private static int lastHandle;

    public static int BS_InitSDK()
    {
        initialized = true;
        return BS_SUCCESS;
    }

    /// <summary>
    /// Opens the channel the LAN search goes through; the handle is positive.
    /// </summary>
    public static int BS_OpenInternalUDP(ref int handle)
    {
        if (!initialized)
            return BS_ERR_NOT_INITIALIZED;
        handle = Interlocked.Increment(ref lastHandle);
        return BS_SUCCESS;
    }

    /// <summary>
    /// Fills the id, model code and address (first octet in the low byte) of each Suprema terminal found, up to
    /// the arrays' length; BS_ERR_NOT_FOUND when there is none.
    /// </summary>
    public static int BS_SearchDeviceInLAN(int handle, ref int numOfDevice, uint[] deviceIDs, int[] deviceTypes, uint[] deviceAddrs)
    {
        numOfDevice = 0;
        if (!initialized)
            return BS_ERR_NOT_INITIALIZED;
        if (handle <= 0 || handle > lastHandle)
            return BS_ERR_INVALID_HANDLE;
        foreach (SimulatedTerminal t in Terminals.All().Where(t => string.Equals(t.Family, "Suprema", StringComparison.OrdinalIgnoreCase)))
        {
            if (numOfDevice >= deviceIDs.Length)
                break;
            IPAddress address;
            if (!IPAddress.TryParse(t.Ip ?? "", out address))
                continue;
            byte[] b = address.GetAddressBytes();
            deviceIDs[numOfDevice] = t.DeviceId;
            deviceTypes[numOfDevice] = t.SupremaType;
            deviceAddrs[numOfDevice] = (uint)(b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24);
            numOfDevice++;
        }
        return numOfDevice > 0 ? BS_SUCCESS : BS_ERR_NOT_FOUND;
    }

    /// <summary>
    /// Reads the network settings of the terminal with this id at this address.
    /// </summary>
    public static int BS_ReadNetworkConfig(int handle, uint deviceID, uint deviceAddr, ref BSNetworkConfig config)
    {
        SimulatedTerminal t;
        int result = Find(handle, deviceID, deviceAddr, out t);
        if (result != BS_SUCCESS)
            return result;
        config.useDHCP = t.Dhcp ? 1 : 0;
        config.ipAddr = ToAddr(t.Ip);
        config.subnetMask = ToAddr(t.Mask);
        config.gateway = ToAddr(t.Gateway);
        config.port = t.Port;
        config.useServer = t.UseServer ? 1 : 0;
        config.serverIP = ToAddr(t.ServerIp);
        config.serverPort = t.ServerPort;
        config.syncTimeWithServer = t.SyncTime ? 1 : 0;
        return BS_SUCCESS;
    }

    /// <summary>
    /// Writes the network settings of the terminal with this id at this address; it answers at its new address
    /// from then on. A terminal set to use a server and take its time from it sets its clock from the server's
    /// (this machine's) at once. BS_ERR_INVALID_ADDRESS when another terminal has the new address.
    /// </summary>
    public static int BS_WriteNetworkConfig(int handle, uint deviceID, uint deviceAddr, ref BSNetworkConfig config)
    {
        SimulatedTerminal t;
        int result = Find(handle, deviceID, deviceAddr, out t);
        if (result != BS_SUCCESS)
            return result;
        if (config.ipAddr == 0 || config.port <= 0)
            return BS_ERR_INVALID_ADDRESS;
        BSNetworkConfig c = config;
        try
        {
            Terminals.Update(t.Ip, t.Port, x =>
            {
                x.Dhcp = c.useDHCP != 0;
                x.Ip = FromAddr(c.ipAddr);
                x.Mask = FromAddr(c.subnetMask);
                x.Gateway = c.gateway == 0 ? null : FromAddr(c.gateway);
                x.Port = c.port;
                x.UseServer = c.useServer != 0;
                x.ServerIp = c.serverIP == 0 ? null : FromAddr(c.serverIP);
                x.ServerPort = c.serverPort;
                x.SyncTime = c.syncTimeWithServer != 0;
                if (x.UseServer && x.SyncTime)
                {
                    x.ClockOffsetSeconds = 0;
                    x.ClockSetAt = DateTime.Now;
                }
                return true;
            });
        }
        catch (System.IO.IOException)
        {
            return BS_ERR_INVALID_ADDRESS;
        }
        return BS_SUCCESS;
    }

    /// <summary>
    /// Reads the clock of the terminal with this id at this address.
    /// </summary>
    public static int BS_GetDeviceTime(int handle, uint deviceID, uint deviceAddr, ref DateTime time)
    {
        SimulatedTerminal t;
        int result = Find(handle, deviceID, deviceAddr, out t);
        if (result == BS_SUCCESS)
            time = t.Clock;
        return result;
    }

    private static int Find(int handle, uint deviceID, uint deviceAddr, out SimulatedTerminal terminal)
    {
        terminal = null;
        if (!initialized)
            return BS_ERR_NOT_INITIALIZED;
        if (handle <= 0 || handle > lastHandle)
            return BS_ERR_INVALID_HANDLE;
        terminal = Terminals.All().FirstOrDefault(t => string.Equals(t.Family, "Suprema", StringComparison.OrdinalIgnoreCase)
            && t.DeviceId == deviceID && ToAddr(t.Ip) == deviceAddr);
        return terminal != null ? BS_SUCCESS : BS_ERR_NOT_FOUND;
    }

    private static uint ToAddr(string ip)
    {
        IPAddress address;
        if (!IPAddress.TryParse(ip ?? "", out address))
            return 0;
        byte[] b = address.GetAddressBytes();
        return (uint)(b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24);
    }

    private static string FromAddr(uint addr)
    {
        return (addr & 255u) + "." + ((addr >> 8) & 255u) + "." + ((addr >> 16) & 255u) + "." + ((addr >> 24) & 255u);
    }
}
