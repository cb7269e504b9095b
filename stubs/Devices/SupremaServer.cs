// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the Suprema server a
// Suprema terminal is reached through; each device gets its own, which becomes that device's connection.
namespace SupremaServer
{
    public class SupremaServer : DeviceConnections.DeviceConnection
    {
        /// <summary>Fingers are captured on the hand (one capture serves the next finger).</summary>
        public bool CaptureFingerOnHand { get; set; }

        public SupremaServer()
            : base("Suprema", TimeTrackDevicesType.Unknown, null, null, null, null, 0)
        {
        }
    }
}
