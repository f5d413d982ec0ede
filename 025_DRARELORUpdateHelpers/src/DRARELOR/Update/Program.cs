using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using DRARELOR.Update.Helpers;

namespace DRARELOR.Update
{
    /// <summary>
    /// 网络帮帮助类
    /// </summary>
    public class NetHelper
    {
        /// <summary>
        /// 获取客户端IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetIpAddress()
        {
            string hostName = Dns.GetHostName();
            IPHostEntry hostEntry = Dns.GetHostByName(hostName);
            return hostEntry.AddressList[0].ToString();
        }

        /// <summary>
        /// 获取DNS服务器IP地址
        /// </summary>
        public static string GetDns()
        {
            string ipAddress = string.Empty;

            foreach (IPAddress address in NetHelper.GetDnsAddresses())
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress = address.ToString();
                    break;
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// 获取本地计算机Internet协议属性
        /// </summary>
        public static IPAddressCollection GetDnsAddresses()
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                IPInterfaceProperties ip = networkInterface.GetIPProperties();
                IPAddressCollection dnsAddresses = ip.DnsAddresses;

                return dnsAddresses;
            }
            return null;
        }
    }

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                ProcessHelper.KillOther("DRARELOR.CyvaVik.Update");

                System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
                System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                if (args.Length > 0)
                {
                    if (args[0] == "1")
                    {
                        SystemInfoHelper.IsAutoUpate = true;
                        UnitOfWork.DoWork();
                    }
                }
                else
                {
                    SystemInfoHelper.IsAutoUpate = false;
                    System.Windows.Forms.Application.Run(new FrmCheckUpdate());
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex, null);
            }
        }

        /// <summary>
        /// 处理UI线程异常
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            if (ex != null)
            {
                MailHelper.SendDetailMail(ex.Message);
                LogHelper.WriteException(ex, null);
            }
            else
            {
                MailHelper.SendDetailMail("系统遇到未能处理的UI线程异常");
                LogHelper.WriteMessage("系统遇到未能处理的UI线程异常");
            }
        }

        /// <summary>
        /// 处理非UI线程异常
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                MailHelper.SendDetailMail(ex.Message);
                LogHelper.WriteException(ex, null);
            }
            else
            {
                MailHelper.SendDetailMail("系统遇到未能处理的异常");
                LogHelper.WriteMessage("系统遇到未能处理的异常");
            }
        }
    }
}
