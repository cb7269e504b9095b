// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the ZK SDK's LAN calls of
// the device tool (search the controllers by broadcast, change one's network settings addressed by its MAC). The
// LAN is the simulated terminals' folder: every declared terminal of the ZK family answers the search.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DeviceConnections;

namespace ZK
{
    /// <summary>
    /// What a ZK controller answers to the LAN search.
    /// </summary>
    public class ZkLanDevice
    {
        public string Mac { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string Mask { get; set; }
        public string Gateway { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
    }

    public static class ZkLan
    {
        /// <summary>
        /// The ZK controllers on the LAN, in address order.
        /// </summary>
        public static List<ZkLanDevice> SearchDevices()
        {
            return Terminals.All()
                .Where(t => string.Equals(t.Family, "ZK", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(t.Ip))
                .Select(t => new ZkLanDevice { Mac = t.Mac, Ip = t.Ip, Port = t.Port, Mask = t.Mask, Gateway = t.Gateway, Version = t.Version, Name = t.Name })
                .ToList();
        }

        /// <summary>
        /// Sends new network settings to the controller with this MAC address; false when none answers, an address
        /// is not valid, or another terminal has the new address.
        /// </summary>
        public static bool ModifyNetwork(string mac, string ip, string mask, string gateway)
        {
            IPAddress parsed;
            if (!IPAddress.TryParse(ip ?? "", out parsed) || !IPAddress.TryParse(mask ?? "", out parsed)
                || (!string.IsNullOrEmpty(gateway) && !IPAddress.TryParse(gateway, out parsed)))
                return false;
            SimulatedTerminal found = Terminals.All().FirstOrDefault(t => string.Equals(t.Family, "ZK", StringComparison.OrdinalIgnoreCase)
                && string.Equals(t.Mac, mac, StringComparison.OrdinalIgnoreCase));
            if (found == null)
                return false;
            try
            {
                return Terminals.Update(found.Ip, found.Port, t =>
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
        }
    }
}
