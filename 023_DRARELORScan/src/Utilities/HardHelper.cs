/*
 * Builds machine identifiers from network adapter hardware addresses, and can probe an HTTPS host
 * through a given local address. GetMacStrings is the main path: it returns the string cached in a
 * JSON file found from the temp path. Otherwise it tries GetMacs with filtering, GetMacs without
 * it, GetMacAddress and then a WMI query, and writes the first non-empty result back to the cache.
 * GetMacs and GetMac share the adapter array _ifs, which is filled on first use and never
 * refreshed. GetNewMacStrings is a separate path that also returns an IPv4 address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using NewLife;
using NewLife.Log;
using Newtonsoft.Json;

namespace DRARELOR.Scan.Utilities
{
    public static class HardHelper
    {
        /// <summary>
        /// Filled by the first call to GetMacs or GetMac and reused after that, so adapters that
        /// appear later are not seen by those two methods.
        /// </summary>
        static NetworkInterface[] _ifs;

        /// <summary>
        /// Matched against each adapter's Description with case-sensitive Contains, so "virtual" in
        /// lower case would not exclude an adapter.
        /// </summary>
        static String[] _Excludes = new String[] { "VMware", "Virtual", "Loopback", "VPN", "KernelPacketFilter-0000", "SoftEther Virtual", "PPP adapter", "Bluetooth", "RAS Async Adapter" };
        /// <summary>获取本机所有物理网络适配器的硬件地址</summary>
        /// <param name="excludeVirtual">是否排除虚拟网卡，默认true</param>
        /// <returns></returns>
        public static IEnumerable<byte[]> GetMacs(Boolean excludeVirtual = true)
        {
            if (_ifs == null) _ifs = NetworkInterface.GetAllNetworkInterfaces();

            foreach (var item in _ifs)
            {
                // Only Ethernet-type adapters qualify here; with excludeVirtual false, every
                // Ethernet adapter passes the description check.
                if (item.NetworkInterfaceType == NetworkInterfaceType.Ethernet && (!excludeVirtual || !_Excludes.Any(e => item.Description.Contains(e))))
                {
                    var prop = item.GetIPProperties();
                    var addrs = prop.UnicastAddresses.Where(e => e.Address.AddressFamily == AddressFamily.InterNetwork).Select(e => e.Address).ToArray();
                    // All returns true on an empty sequence, so an adapter with no IPv4 address at
                    // all is skipped as well as one with only loopback addresses.
                    if (addrs.All(addr => IPAddress.IsLoopback(addr))) continue;

                    var pn = item.GetPhysicalAddress();
                    var bts = pn != null ? pn.GetAddressBytes() : null;
                    // Results are yielded lazily, and only addresses of exactly six bytes are
                    // kept.
                    if (bts != null && bts.Length == 6) yield return bts;
                }
            }
        }

        public static Tuple<String, String> GetNewMacStrings()
        {
            string ip = "";
            var nets = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.OperationalStatus == OperationalStatus.Up)
                .Where(u => IsPhysicalNetworkInterface(u)).ToArray(); //物理网卡;

            List<NetworkInterface> ps = new List<NetworkInterface>();

            foreach (var item in nets)
            {
                // Once one adapter has been kept, this test fails for every later adapter, so ps
                // holds at most one entry.
                if (ps == null || ps.Count <= 0)
                {
                    var prop = item.GetIPProperties();
                    if (prop != null && prop.UnicastAddresses.Count > 0)
                    {
                        ps.Add(item);
                    }
                    // ip is overwritten on each pass until an adapter is kept. It ends as that
                    // adapter's first IPv4 address, or "" if it has none. If no adapter had any
                    // unicast address, it ends as the last adapter's IPv4 address.
                    ip = item.GetIPProperties().UnicastAddresses.FirstOrDefault(addr => addr.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString() ?? "";
                }
            }

            // With at most one adapter, Distinct and OrderBy change nothing, and the first value
            // is that adapter's address in hex, or "" when none was kept.
            return Tuple.Create(ps.Select(nic => nic.GetPhysicalAddress().GetAddressBytes().ToHex()).Distinct().ToArray().OrderBy(x => x).Join(""), ip);
        }

        static bool IsPhysicalNetworkInterface(NetworkInterface nic)
        {
            // Ethernet, Wi-Fi and gigabit Ethernet types count as physical; the description is not
            // checked.
            return nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                nic.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet;

        }

        /// <summary>
        /// Returns true only when the first response line starts with "HTTP/1.1 200 OK"; url is
        /// used as a host name for DNS, TLS and the Host header.
        /// </summary>
        static bool AccessDomainViaInterface(string url, IPAddress iPAddress)
        {
            try
            {
                //添加https头
                string httpHeader = "Accept: application/msword, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/x-shockwave-flash, */*\r\nAccept-Language: zh-cn\r\nUser-Agent: Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; WOW64; Trident/5.0)\r\n";
                var hostEntry = Dns.GetHostAddresses(url);
                // Prefers a resolved address in the same family as the local address. If DNS
                // returns nothing, hostEntry[0] throws and the catch returns false.
                IPAddress ipAddress = hostEntry.FirstOrDefault(a => a.AddressFamily == iPAddress.AddressFamily) ?? hostEntry[0];
                using (TcpClient client = new TcpClient(iPAddress.AddressFamily))
                {
                    // Port 0 lets the system pick the source port while fixing the source address,
                    // so traffic leaves from that local address.
                    client.Client.Bind(new IPEndPoint(iPAddress, 0));
                    // These 1000 ms limits apply to reads and writes on the stream, not to
                    // Connect.
                    client.SendTimeout = 1000;
                    client.ReceiveTimeout = 1000;
                    // The connection goes to the first address DNS returns in the local address's family, on port 443.
                    client.Connect(ipAddress, 443);
                    using (SslStream sslStream = new SslStream(client.GetStream(), false,
                        new RemoteCertificateValidationCallback(ValidateServerCertificate), null))
                    {
                        // The host name given here is the one the server certificate is checked
                        // against.
                        sslStream.AuthenticateAsClient(url);
                        string msg = "GET / HTTP/1.1\r\n" + httpHeader + "Host: " + url + "\r\nConnection: Keep-Alive\r\n\r\n";
                        byte[] msgRequest = Encoding.ASCII.GetBytes(msg);
                        sslStream.Write(msgRequest);
                        sslStream.Flush();
                        using (StreamReader reader = new StreamReader(sslStream, Encoding.UTF8))
                        {
                            // Only the status line is read; headers and body are ignored.
                            string message = reader.ReadLine() ?? "";
                            if (message.StartsWith("HTTP/1.1 200 OK"))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, including DNS, connect, TLS or timeout errors, and the
                // method then returns false.
                XTrace.WriteLine("访问知行服务返回信息：" + ex.Message);
            }
            return false;
        }

        static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any chain or name error rejects the certificate, which makes AuthenticateAsClient
            // throw and sends control to the catch above.
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            Console.WriteLine("ssl校验失败：{0}", sslPolicyErrors);
            return false;
        }

        public static string GetMacStrings()
        {
            var macs = GetMacFromTemp();
            // An empty cached value counts as a miss, so an empty result that was cached earlier
            // makes the whole chain run again.
            if (!string.IsNullOrEmpty(macs))
            {
                return macs;
            }

            var ms = GetMacs().ToList();
            if (ms.Count != 0)
            {
                // Hex strings are sorted and joined with no separator, e.g. "AA11" and "0B22"
                // become "0B22AA11", so the result does not depend on adapter order.
                macs = ms.Select(e => e.ToHex()).OrderBy(e => e).Join("");
                SetMacFromTemp(macs);
                return macs;
            }

            // Second attempt keeps Ethernet adapters whose descriptions match _Excludes.
            ms = GetMacs(false).ToList();
            if (ms.Count != 0)
            {
                macs = ms.Select(e => e.ToHex()).OrderBy(e => e).Join("");
                SetMacFromTemp(macs);
                return macs;
            }

            ms = GetMacAddress().ToList();
            if (ms.Count != 0)
            {
                macs = ms.Select(e => e.ToHex()).OrderBy(e => e).Join("");
                SetMacFromTemp(macs);
                return macs;
            }
            // The WMI result is cached even when it is empty.
            macs = QueryMacAddress();
            SetMacFromTemp(macs);
            return macs;
        }

        public static IEnumerable<Byte[]> GetMacAddress()
        {
            var ifs = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var item in ifs)
            {
                // Unlike GetMacs, this reads adapters fresh on each call and requires status Up,
                // but does no description or IPv4 filtering.
                if (item.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                    item.OperationalStatus == OperationalStatus.Up &&
                    item.NetworkInterfaceType != NetworkInterfaceType.Wireless80211)
                {
                    var bts = item.GetPhysicalAddress()?.GetAddressBytes();
                    if (bts != null && bts.Length == 6) yield return bts;
                }
            }
        }

        private static String GetMacFromTemp()
        {
            try
            {
                String fileName = GetTempFile();
                // A cache file created before the application's base directory is ignored, so a
                // base directory created later than the cache makes the identifier be recomputed.
                var directoryInfo = Directory.GetCreationTime(AppDomain.CurrentDomain.BaseDirectory);
                // When GetTempFile returned null, File.Exists is false and the method returns
                // null.
                if (File.Exists(fileName))
                {
                    var fileInfo = File.GetCreationTime(fileName);
                    if (fileInfo < directoryInfo) return null;
                    string json = File.ReadAllText(fileName);
                    var mm = JsonConvert.DeserializeObject<ScanMacInfo>(json);
                    // If the JSON deserializes to null, the property access throws and the empty
                    // catch turns that into null.
                    return mm.Macs;
                }
            }
            catch { }
            return null;
        }

        private static void SetMacFromTemp(String macs)
        {
            try
            {
                String fileName = GetTempFile();
                ScanMacInfo mm = null;
                // The existing object is read and only Macs is replaced, so other fields stored in
                // the file survive.
                if (File.Exists(fileName))
                {
                    String json = File.ReadAllText(fileName);
                    mm = JsonConvert.DeserializeObject<ScanMacInfo>(json);
                    mm.Macs = macs;
                }
                else
                {
                    mm = new ScanMacInfo();
                    mm.Macs = macs;
                }
                // Write errors are swallowed; the cache is best-effort and the caller still gets
                // its value.
                File.WriteAllText(fileName, JsonConvert.SerializeObject(mm));
            }
            catch { }
        }

        private static string GetTempFile()
        {
            try
            {
                // Creates the cache folder when it is missing; any failure yields null, which the
                // read and write methods tolerate.
                var path = Directory.GetParent(Path.GetTempPath()).Parent.FullName;
                String cacheFolder = Path.Combine(path, ".netpackagecache");
                if (!Directory.Exists(cacheFolder))
                {
                    Directory.CreateDirectory(cacheFolder);
                }
                return Path.Combine(cacheFolder, ".package_cache");
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 通过Win32_NetworkAdapterConfiguration.MacAddress获取
        /// </summary>
        /// <returns></returns>
        public static String QueryMacAddress()
        {
            try
            {
                //通过.net class获取
                using (ManagementClass adMClass = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection adMObjectCln = adMClass.GetInstances())
                {
                    List<String> mas = new List<string>();
                    foreach (ManagementObject adMObject in adMObjectCln)
                    {
                        using (adMObject)
                        {
                            // Only the word "Virtual" is excluded here, a narrower filter than
                            // _Excludes.
                            if (!adMObject["Description"].ToString().Contains("Virtual"))
                            {
                                if ((bool)adMObject["IPEnabled"])
                                {
                                    // WMI gives colon-separated addresses, so removing the colons
                                    // leaves plain hex digits to join.
                                    mas.Add(adMObject["MacAddress"].ToString().Replace(":", ""));
                                }
                            }
                        }
                    }
                    // Empty when no adapter passes the filters.
                    return mas.OrderBy(e => e).Join("");
                }
            }
            catch
            {
                // Any failure, such as WMI being unavailable, yields an empty string rather than
                // an exception.
                return String.Empty;
            }
        }

        /// <summary>获取本机第一个可用物理网络适配器的硬件地址</summary>
        /// <returns></returns>
        public static Byte[] GetMac()
        {
            if (_ifs == null) _ifs = NetworkInterface.GetAllNetworkInterfaces();

            foreach (var item in _ifs)
            {
                // Both Ethernet and Wi-Fi adapters qualify, and _Excludes is always applied.
                if (item.NetworkInterfaceType != NetworkInterfaceType.Ethernet && item.NetworkInterfaceType != NetworkInterfaceType.Wireless80211) continue;
                if (_Excludes.Any(e => item.Description.Contains(e))) continue;

                var prop = item.GetIPProperties();
                var addrs = prop.UnicastAddresses.Where(e => e.Address.AddressFamily == AddressFamily.InterNetwork).Select(e => e.Address).ToArray();
                if (addrs.All(addr => IPAddress.IsLoopback(addr))) continue;
                // Requires an IPv4 gateway, so adapters without a configured route out are passed
                // over.
                if (prop.GatewayAddresses.Where(e => e.Address.AddressFamily == AddressFamily.InterNetwork).Select(e => e.Address).ToArray().Length == 0) continue;

                var bts = item.GetPhysicalAddress()?.GetAddressBytes();
                // The first match in _ifs order is returned, and null is returned if none
                // qualifies.
                if (bts != null && bts.Length == 6) return bts;
            }
            return null;
        }
    }
}
