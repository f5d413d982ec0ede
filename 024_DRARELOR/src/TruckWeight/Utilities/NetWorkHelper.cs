using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 网络操作辅助类
    /// </summary>
    public class NetWorkHelper
    {
        /// <summary>
        /// IE API 判断网络状态
        /// </summary>
        /// <param name="connectionDescription"></param>
        /// <param name="reservedValue"></param>
        /// <returns></returns>
        [DllImport("wininet", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out  int connectionDescription, int reservedValue);

        /// <summary>
        /// 判断是否连接到网络
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedInternet()
        {
            try
            {
                int connectionDescription;
                return InternetGetConnectedState(out connectionDescription, 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Ping API 判断网络状态
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool PingUrl(string url)
        {
            try
            {
                string host = url.Replace("http://", string.Empty).Replace("HTTP://", string.Empty).Replace("https://", string.Empty).Replace("HTTPS://", string.Empty);
                int i = host.IndexOf('/');
                if (i > 0)
                {
                    host = host.Substring(0, i);
                }
                using (Ping p = new Ping())
                {
                    PingReply reply = p.Send(host);
                    if (reply != null)
                    {
                        return reply.Status == IPStatus.Success;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取本机物理网卡的MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddressByNetworkInformation()
        {
            string macStr = string.Empty;

            try
            {
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in adapters)
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet && adapter.GetPhysicalAddress().ToString().Length != 0)
                    {

                        string fRegPath = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + adapter.Id + "\\Connection";
                        using (Microsoft.Win32.RegistryKey adapterRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(fRegPath, false))
                        if (adapterRegistry != null)
                        {
                            string pnpInstanceID = adapterRegistry.GetValue("PnpInstanceID", "").ToString();
                            if (pnpInstanceID.Length > 3 && pnpInstanceID.Substring(0, 3) == "PCI")
                            {
                                //取得MAC地址
                                macStr = adapter.GetPhysicalAddress().ToString();
                                for (int i = 1; i < 6; i++)
                                {
                                    macStr = macStr.Insert(3 * i - 1, "-");
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return macStr;
        }

        /// <summary>
        /// 判断是否是移动信号
        /// </summary>
        /// <returns></returns>
        public static bool IsChinaMobile()
        {
            string text;
            try
            {
                text = GetIpInfo();
            }
            catch (WebException)
            {
                return false;
            }
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            if (text.Contains("移动") || text.Contains("中国移动"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取本机IP及IP信息
        /// </summary>
        /// <returns></returns>
        public static string GetIpInfo()
        {
            MatchCollection coll = Regex.Matches(GetResponseText("http://www.ip138.com/"), @"<iframe[\s\S]*?src=""([\s\S]*?)""[\s\S]*?>([\s\S]*?)</iframe>");
            string url = null;
            foreach (Match s in coll)
            {
                url = s.Groups[1].Value;
            }
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            return FilterHtml(GetResponseText(url)).Replace("您的IP地址", "");
        }

        /// <summary>  
        /// 获取网页HTML代码  
        /// </summary>  
        /// <param name="url">网址</param>  
        /// <returns></returns>  
        private static string GetResponseText(string url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            //注：如果不对发送到服务器的请求进行Timeout设置，默认是100秒。 
            httpWebRequest.Timeout = 5000;
            httpWebRequest.Method = "GET";
            using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                Encoding encoding = Encoding.GetEncoding("gb2312");
                using (StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// HTML代码转换
        /// </summary>
        /// <param name="htmlstring"></param>
        /// <returns></returns>
        public static string FilterHtml(string htmlstring)
        {
            Regex regex1 = new Regex(@"<[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex regex2 = new Regex(@"\&nbsp\;", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex regex3 = new Regex(@"\s{2,}|\ \;", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex regex4 = new Regex(@"<style(.*?)</style>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);//首先去掉STYLE，然后是SCRIPT
            Regex regex5 = new Regex(@"<script(.*?)</script>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);  //首先去掉STYLE，然后是SCRIPT
            htmlstring = regex4.Replace(htmlstring, string.Empty);
            htmlstring = regex5.Replace(htmlstring, string.Empty);
            htmlstring = regex1.Replace(htmlstring, string.Empty);
            htmlstring = regex2.Replace(htmlstring, " ");
            htmlstring = regex3.Replace(htmlstring, " ");
            return htmlstring.Trim();
        }
    }
}
