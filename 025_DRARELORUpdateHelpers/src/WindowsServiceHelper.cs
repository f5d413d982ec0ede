using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// Helpers that install, start, stop, remove and query a Windows service by name; failures in
    /// Run, Stop and status are mailed and logged, not thrown.
    /// </summary>
    public class WindowsServiceHelper
    {
        /// <summary>
        /// 系统服务
        /// </summary>
        public static void DoService()
        {
            // If the service is missing it is only installed here, not started in the same call;
            // the next call starts it.
            if (!WindowsServiceHelper.Exists("DRARELORUpdate"))
            {
                // Installation is skipped silently when the service executable is not beside the
                // application.
                if (System.IO.File.Exists(Application.StartupPath + "/DRARELOR.Update.WindowsService.exe"))
                    WindowsServiceHelper.Install("DRARELORUpdate", Application.StartupPath + "/DRARELOR.Update.WindowsService.exe");
            }
            else
                WindowsServiceHelper.Run("DRARELORUpdate");
        }

        /// <summary>
        /// 安装服务
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <param name="path">欲安装的程序位置</param>
        public static void Install(string serviceName, string path)
        {
            // sc requires a space after each "name=" token; the process is started and not
            // awaited, so the service may not exist yet when this returns.
            Process.Start("sc", string.Format("create {0} binpath= {1} displayName= {0} start= auto", Quote(serviceName), Quote(path)));
        }

        /// <summary>
        /// 删除服务
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        public static void Delete(string serviceName)
        {
            if (WindowsServiceHelper.Exists(serviceName))
            {
                Process.Start("sc", string.Format("delete {0}", Quote(serviceName)));
            }
        }

        /// <summary>
        /// Embedded double quotes are dropped so a name or path cannot close the quoted sc argument
        /// early; null becomes an empty quoted string.
        /// </summary>
        private static string Quote(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        //判断服务是否存在
        public static bool Exists(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController service in services)
            {
                // Names compare without case, matching how Windows treats service names.
                if (service.ServiceName.ToLower() == serviceName.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        //启动服务
        public static bool Run(string serviceName)
        {
            bool result = true;
            try
            {
                ServiceController service = new ServiceController(serviceName);
                // A service that is still stopping gets Start called too, which can throw and land
                // in the catch.
                if (service.Status.Equals(ServiceControllerStatus.Stopped) || service.Status.Equals(ServiceControllerStatus.StopPending))
                {
                    service.Start();
                }
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
                result = false;
                LogHelper.WriteException(ex, null);
            }
            return result;
        }

        //停止服务
        public static bool Stop(string serviceName)
        {
            bool result = true;
            try
            {
                ServiceController service = new ServiceController(serviceName);
                if (!service.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    service.Stop();
                }
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
                result = false;
                LogHelper.WriteException(ex, null);
            }
            return result;
        }

        //获取服务的状态
        public static int GetServiceStatus(string serviceName)
        {
            int result = 0;
            try
            {
                ServiceController service = new ServiceController(serviceName);
                // Zero is returned on failure, which no ServiceControllerStatus value uses, so
                // callers can tell it apart.
                result = Convert.ToInt16(service.Status);
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
                result = 0;
                LogHelper.WriteException(ex, null);
            }
            return result;
        }
    }
}
