// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the Suprema SDK calls
// of the device tool (start, open the UDP channel, search the LAN). The LAN is the simulated terminals' folder:
// the search finds every terminal declared there of the Suprema family.
using System;
using System.Linq;
using System.Net;
using System.Threading;
using DeviceConnections;

public static class BSSDK
{
    public const int BS_SUCCESS = 0;
    public const int BS_ERR_NOT_INITIALIZED = -1;
    public const int BS_ERR_INVALID_HANDLE = -2;
    public const int BS_ERR_NOT_FOUND = -3;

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
}
