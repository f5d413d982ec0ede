using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 启动：读取配置，登录前的数据库升级，登录，登录后同步基础数据，打开主窗体
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UserConfigHelper.GetConfig();
            // FrmRibbonMain.InitForm loads the main assembly by its full path (Assembly.LoadFile): this program.
            BaseSystemInfo.MainAssembly = typeof(Program).Assembly.Location;
            Synchronous.BeforeLogOn();
            CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog();
            if (!BaseSystemInfo.UserIsLogOn)
            {
                return;
            }
            // the pull is timed as the main window's own refresh times it, so that refresh does not pull again at once
            BaseSystemInfo.SynchronizedTime = DateTime.Now;
            Synchronous.GetFromService();
            FrmRibbonMain mainForm = new FrmRibbonMain();
            mainForm.Load += delegate
            {
                ((IBaseMainForm)mainForm).InitForm();
                ((IBaseMainForm)mainForm).CheckMenu();
            };
            Application.Run(mainForm);
        }
    }
}
