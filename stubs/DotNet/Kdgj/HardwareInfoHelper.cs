// Stand-in for DotNet.Utilities.HardwareInfoHelper, written from this code's calls: this machine's IPv4 address
// and the MAC address of its first working network card.
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DotNet.Utilities
{
    public static class HardwareInfoHelper
    {
        public static string GetIPAddress()
        {
            IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return address == null ? "127.0.0.1" : address.ToString();
        }

        public static string GetMacAddress()
        {
            NetworkInterface card = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            if (card == null) return string.Empty;
            return string.Join("-", card.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }
}
