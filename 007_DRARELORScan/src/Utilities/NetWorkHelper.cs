/*
 * Network checks that never throw: each method catches its exceptions, logs them through LogUtil
 * and returns false or an empty string. IsConnectedInternet asks wininet whether the machine has
 * any connection. PingUrl reduces a URL to its host and pings it.
 * GetMacAddressByNetworkInformation returns the MAC address of the first Ethernet adapter whose
 * registry entry marks it as a PCI device, formatted with dashes.
 */
using System;
using System.Runtime.InteropServices;
using DotNet.Utilities;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 网络通讯辅助类
    /// </summary>
    public class NetWorkHelper
    {
        /// <summary>
        /// 判断是否有网络连接,调用api InternetGetConnectedState,来判断是否可连接到互联网,不包括局域网络
        /// </summary>
        [DllImport("wininet", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        /// <summary>
        /// 是否可以连接到互联网
        /// </summary>
        public static bool IsConnectedInternet()
        {
            try
            {
                int intConnectionStates;
                // The connection flags are read but discarded; only the true or false result is
                // used, and the reserved argument must be 0.
                return InternetGetConnectedState(out intConnectionStates, 0);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Ping URL所在的主机
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <returns>是否Ping通</returns>
        public static bool PingUrl(string url)
        {
            try
            {

                string NetUrl = url.Replace("http://", string.Empty).Replace("HTTP://", string.Empty);
                int s = NetUrl.IndexOf("://", StringComparison.Ordinal);
                if (s >= 0)
                {
                    NetUrl = NetUrl.Substring(s + 3);
                }
                int i = NetUrl.IndexOf('/');
                if (i > 0)
                {
                    NetUrl = NetUrl.Substring(0, i);
                }
                int p = NetUrl.IndexOf(':');
                // The port is removed only when there is exactly one colon, so a string with
                // several colons, such as an IPv6 literal, is left whole.
                if (p > 0 && p == NetUrl.LastIndexOf(':'))
                {
                    NetUrl = NetUrl.Substring(0, p);
                }

                using (var Request = new System.Net.NetworkInformation.Ping())
                {
                    // A host name that cannot be resolved makes Send throw, and the catch returns
                    // false.
                    System.Net.NetworkInformation.PingReply Rt = Request.Send(NetUrl);

                    if (Rt != null)
                        return Rt.Status == System.Net.NetworkInformation.IPStatus.Success;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 通过NetworkInformation命名空间获取
        /// </summary>
        public static string GetMacAddressByNetworkInformation()
        {
            // Stays empty when no adapter qualifies or an exception is caught.
            string macAddress = string.Empty;
            try
            {
                var nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

                foreach (var ni in nics)
                {
                    // Only Ethernet-type adapters with a non-empty physical address are
                    // considered.
                    if (ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet && ni.GetPhysicalAddress().ToString().Length != 0)
                    {
                        string RegistryKey = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + ni.Id + "\\Connection";
                        using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegistryKey, false))
                        if (rk != null)
                        {
                            string PnpInstanceID = rk.GetValue("PnpInstanceID", "").ToString();
                            // Adapters whose Plug and Play instance ID does not start with "PCI"
                            // are skipped; a missing value reads as "" and is skipped too.
                            if (PnpInstanceID.Length > 3 && PnpInstanceID.Substring(0, 3) == "PCI")
                            {
                                macAddress = ni.GetPhysicalAddress().ToString();
                                // Turns the 12 hex digits into dashed pairs by inserting at 2, 5,
                                // 8, 11 and 14: "001122334455" becomes "00-11-22-33-44-55".
                                for (int j = 1; j < 6; j++)
                                {
                                    macAddress = macAddress.Insert(3 * j - 1, "-");
                                }
                                // Stops at the first qualifying adapter, in the order
                                // GetAllNetworkInterfaces returns them.
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
            return macAddress;
        }
    }
}
