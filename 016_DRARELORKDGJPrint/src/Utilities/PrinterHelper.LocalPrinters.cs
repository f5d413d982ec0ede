using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace DRARELOR.KDGJPrint.Utilities
{
    public partial class PrinterHelper
    {
        /// <summary>
        /// 本机安装的打印机
        /// </summary>
        public static List<string> GetLocalPrinters()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }

        /// <summary>
        /// 系统服务的状态文字("服务已经启动" 或 "服务未启动")
        /// </summary>
        public static string CheckServerState(string serviceName)
        {
            try
            {
                using (var service = new System.ServiceProcess.ServiceController(serviceName))
                {
                    return service.Status == System.ServiceProcess.ServiceControllerStatus.Running ? "服务已经启动" : "服务未启动";
                }
            }
            catch (System.Exception)
            {
                return "服务未启动";
            }
        }
    }
}
