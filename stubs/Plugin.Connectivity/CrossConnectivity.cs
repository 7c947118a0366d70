// Stand-in for the Plugin.Connectivity package: whether the device has a network connection.
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        // Set by a test to force the answer; null reads the machine's network interfaces.
        public bool? IsConnectedOverride { get; set; }

        public bool IsConnected => IsConnectedOverride ?? NetworkInterface.GetAllNetworkInterfaces().Any(n =>
            n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
    }
}
