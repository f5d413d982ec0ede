/*
 * Loads base settings from the user configuration and then opens the waybill entry form.
 */
using DotNet.Utilities;
using System;
using System.Windows.Forms;
using DRARELOR.WayBill;

namespace Launcher
{
    static class AppLauncher
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        //1开始WayBill
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This runs before the form is constructed, so the form starts with the loaded
            // settings.
            ConfigureBaseSettings();
            Application.Run(new FrmEnterBill());
        }

        public static void ConfigureBaseSettings()
        {
            BaseSystemInfo.ConfigurationFrom = ConfigurationCategory.UserConfig;
            UserConfigHelper.GetConfig();
            // Only Oracle or MySql user-centre databases get the selected-column text upper-cased.
            // Other types keep it as configured. This runs after GetConfig, so it applies to the
            // loaded value.
            if (BaseSystemInfo.UserCenterDbType == CurrentDbType.Oracle || BaseSystemInfo.UserCenterDbType == CurrentDbType.MySql)
            {
                BaseBusinessLogic.SelectedColumn = BaseBusinessLogic.SelectedColumn.ToUpper();
            }
        }
    }
}
