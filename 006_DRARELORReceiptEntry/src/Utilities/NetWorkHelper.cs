/*
 * Checks network reachability in two ways, both returning false instead of throwing.
 * IsConnectedInternet asks the Windows wininet library whether a connection exists. PingUrl
 * reduces a URL to its host part and sends one ICMP echo to it.
 */
#region 命名空间引用

using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

#endregion

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class NetWorkHelper
    {
        [DllImport("wininet", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        /// <summary>
        /// 获取本机网络使用状态
        /// </summary>
        public static bool IsConnectedInternet()
        {
            try
            {
                int iConnectionDescription;
                // Only the bool result is used. The connection flags written to
                // iConnectionDescription are ignored.
                return InternetGetConnectedState(out iConnectionDescription, 0);
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                return false;
            }
        }

        public static bool PingUrl(string url)
        {
            try
            {
                string sUrlTmp = url;
                int iScheme = sUrlTmp.IndexOf("://", StringComparison.Ordinal);
                if (iScheme >= 0)
                {
                    sUrlTmp = sUrlTmp.Substring(iScheme + 3);
                }
                int sRex = sUrlTmp.IndexOf('/');
                if (sRex > 0)
                {
                    sUrlTmp = sUrlTmp.Substring(0, sRex);
                }

                using (Ping p = new Ping())
                {
                    PingReply pingReply = p.Send(sUrlTmp);
                    if (pingReply != null)
                    {
                        // Any other status, such as TimedOut, gives false.
                        return pingReply.Status == IPStatus.Success;
                    }
                    return false;
                }
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                return false;
            }
        }
    }
}
