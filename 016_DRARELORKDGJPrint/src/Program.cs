using System;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录窗体，登录后由它打开主窗体 FrmMain。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 读取用户配置(WebApiUrl、AuthorizeApiUrl、UserCenterUrl …)
            BaseSystemInfo.ConfigurationFrom = ConfigurationCategory.UserConfig;
            UserConfigHelper.GetConfig();
            // 客户端版本取自主程序集(FrmLogin.GetAssemblyVersion)
            BaseSystemInfo.MainAssembly = Application.ExecutablePath;
            Application.Run(new FrmLogin());
        }
    }
}
