// Stand-in for DotNet.Utilities.MachineInfo, written from this code's calls: this machine's MAC and IP addresses, clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace DotNet.Utilities
{
    public static class MachineInfo
    {
        /// <summary>MAC addresses of the network cards that are up, as AA-BB-CC-DD-EE-FF.</summary>
        public static List<string> GetMacAddressList()
        {
            var list = new List<string>();
            try
            {
                foreach (var network in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (network.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                    byte[] bytes = network.GetPhysicalAddress().GetAddressBytes();
                    if (bytes.Length != 6 || bytes.All(b => b == 0)) continue;
                    string mac = string.Join("-", bytes.Select(b => b.ToString("X2")));
                    if (!list.Contains(mac)) list.Add(mac);
                }
            }
            catch (Exception) { }
            return list;
        }

        public static string GetMacAddress()
        {
            return GetMacAddress(false);
        }

        /// <summary>The first MAC address when single is true, else all of them comma-separated.</summary>
        public static string GetMacAddress(bool single)
        {
            var list = GetMacAddressList();
            if (list.Count == 0) return string.Empty;
            return single ? list[0] : string.Join(",", list);
        }

        public static string GetIPAddress()
        {
            try
            {
                foreach (var address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address)) return address.ToString();
                }
            }
            catch (Exception) { }
            return "127.0.0.1";
        }

        /// <summary>Setting the machine clock is the host's business: the time is only logged here.</summary>
        public static bool SetLocalTime(DateTime dateTime)
        {
            LogUtil.WriteInfo("SetLocalTime " + dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            return false;
        }

        /// <summary>Sets this program's date formats to yyyy-MM-dd / HH:mm:ss.</summary>
        public static void SetDateTimeFormat()
        {
            var culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            culture.DateTimeFormat.DateSeparator = "-";
            Thread.CurrentThread.CurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }
    }
}
