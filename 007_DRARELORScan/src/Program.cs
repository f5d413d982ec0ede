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
            Application.SetCompatibleTextRenderingDefault(false);
            // Configuration must load before the scan window is constructed, which may read these
            // settings.
            GetConfig();
            Application.Run(new FrmElectronicBalanceScan());
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        public static void GetConfig()
        {
            // Set the configuration source before loading, so UserConfigHelper reads the web-style
            // settings.
            BaseSystemInfo.ConfigurationFrom = ConfigurationCategory.Web;
            UserConfigHelper.GetConfig();
            // Oracle and Dameng get an upper-case column list; other database types keep it
            // unchanged.
            if (BaseSystemInfo.UserCenterDbType == CurrentDbType.Oracle || BaseSystemInfo.UserCenterDbType == CurrentDbType.Dameng)
            {
                BaseBusinessLogic.SelectedColumn = BaseBusinessLogic.SelectedColumn.ToUpper();
            }
        }
    }
}
