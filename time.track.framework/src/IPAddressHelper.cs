using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace time.track.framework
{
    public static class IPAddressHelper
    {
        /// <summary>
        /// This machine's first IPv4 address that isn't the loopback (the loopback when it has no
        /// other), without port.
        /// </summary>
        public static string GetIPAddressOnly()
        {
            IPAddress address = Dns.GetHostAddresses(Dns.GetHostName())
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
            return (address ?? IPAddress.Loopback).ToString();
        }
    }
}
