using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.JaltaRa;

namespace DRARELOR.CyvaVik
{
    /// <summary>
    /// 启动：读取配置，登录前的数据库升级，主窗体（加载时登录），登录后同步基础数据
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UserConfigHelper.GetConfig();
            Synchronous.BeforeLogOn();
            FrmRibbonMain mainForm = new FrmRibbonMain();
            mainForm.args = args;
            // FrmRibbonMain_Load shows the log-on form (BaseSystemInfo.LogOnForm); this handler runs after it.
            mainForm.Load += delegate
            {
                if (BaseSystemInfo.UserIsLogOn)
                {
                    Synchronous.GetFromService();
                    ((IBaseMainForm)mainForm).InitForm();
                    ((IBaseMainForm)mainForm).CheckMenu();
                }
            };
            Application.Run(mainForm);
        }
    }
}
