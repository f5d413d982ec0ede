/*
 * Loads configuration, shows the framework's logon form modally, and runs the electronic balance
 * scan form only when a user is logged on after that dialog closes.
 */
using System;
using System.Windows.Forms;
using DotNet.WinForm;
using DotNet.Utilities;

namespace DRARELOR.Scan
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, otherwise WinForms throws, so it stays ahead
            // of the logon dialog.
            Application.SetCompatibleTextRenderingDefault(false);
            GetConfig();
            // 登录（框架的登录窗体 BaseSystemInfo.LogOnForm，同 011/002 的启动）；扫描记录的扫描人、网点取自登录用户
            CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog();
            if (!BaseSystemInfo.UserIsLogOn)
            {
                return;
            }
            Application.Run(new FrmElectronicBalanceScan());
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        public static void GetConfig()
        {
            BaseSystemInfo.ConfigurationFrom = ConfigurationCategory.Web;
            UserConfigHelper.GetConfig();
            if (BaseSystemInfo.UserCenterDbType == CurrentDbType.Oracle || BaseSystemInfo.UserCenterDbType == CurrentDbType.Dameng)
            {
                // Upper-cases the selected column list for Oracle or Dameng; repeating the call
                // leaves it unchanged.
                BaseBusinessLogic.SelectedColumn = BaseBusinessLogic.SelectedColumn.ToUpper();
            }
        }
    }
}
