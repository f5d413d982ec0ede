/*
 * The members the other pieces of FrmRibbonMain call and that none of them holds: the window's
 * state flags, the session and signature checks, the current user and permission-cache accessors,
 * the browser and dialog helpers, and the taskbar lookup.
 */
using System;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.TelmeRen
{
    public partial class FrmRibbonMain
    {
        /// <summary>
        /// 关闭窗体时是否询问
        /// </summary>
        private bool exitPending;

        /// <summary>
        /// 任务栏窗口句柄（全屏切换时隐藏/显示）
        /// </summary>
        private IntPtr MainWindowHandle;

        /// <summary>
        /// 窗体已加载（之前的按钮点击不处理）
        /// </summary>
        public bool FormLoaded { get; private set; }

        /// <summary>
        /// 手机验证已在 8 小时内完成
        /// </summary>
        private bool mobileCheckDone;

        /// <summary>
        /// 上次检查提醒的时间
        /// </summary>
        private DateTime? lastCheckTime;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.FormLoaded = true;
        }

        // The Windows taskbar (Shell_TrayWnd) is the host's: there is none here, so no handle is found and
        // nothing is shown or hidden (stand-in for user32 FindWindowEx/ShowWindow, which throw under Mono).
        private static IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName)
        {
            return IntPtr.Zero;
        }

        private static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return false;
        }

        /// <summary>
        /// 检查登录状态：未登录时重新登录
        /// </summary>
        private bool CheckSessionAndUpgrade()
        {
            if (!BaseSystemInfo.UserIsLogOn)
            {
                CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog(this);
            }
            return BaseSystemInfo.UserIsLogOn;
        }

        private static bool VerifyServiceSignature(object userInfo)
        {
            return ServiceUtil.VerifySignature((BaseUserInfo)userInfo);
        }

        private static object GetCurrentUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        private static object GetClientCacheInstance()
        {
            return ClientCache.Instance;
        }

        /// <summary>
        /// 读取用户的权限（模块）列表到客户端缓存
        /// </summary>
        private static void LoadPermissionList(object clientCache, object userInfo)
        {
            ((ClientCache)clientCache).GetUserPermissionList((BaseUserInfo)userInfo);
        }

        private static bool IsUserAdministrator(object userInfo)
        {
            return ((BaseUserInfo)userInfo).IsAdministrator;
        }

        private static string GetModuleCode(object module)
        {
            return ((BaseModuleEntity)module).Code;
        }

        private static string GetModuleFormName(object module)
        {
            return ((BaseModuleEntity)module).FormName;
        }

        private static bool IsNullOrEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        private static bool StringEquals(object a, object b)
        {
            return string.Equals((string)a, (string)b);
        }

        private static bool IsTypeDifferent(Type a, Type b)
        {
            return a != b;
        }

        private static object GetUserContactObject(object userInfo, object userId)
        {
            return new BaseUserContactManager((BaseUserInfo)userInfo).GetObject((string)userId);
        }

        private static string GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        private static DateTime GetNow()
        {
            return DateTime.Now;
        }

        private static string GetUserOpenId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).OpenId;
        }

        private static void ExitApplication()
        {
            Application.Exit();
        }

        private static void OpenBrowserUrl(string url)
        {
            BaseInterfaceLogic.OpenBrowserUrl(url);
        }

        private static DialogResult ShowFormDialog(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        private static void ShowInformation(string text, string caption)
        {
            LoadingUtil.ShowInformationMessage(text, caption);
        }

        /// <summary>
        /// 打开网页：本机没有内嵌浏览器，网页在浏览器中打开
        /// </summary>
        private void AddTabToTabControl(string id, string url, string text)
        {
            BaseInterfaceLogic.OpenBrowserUrl(url);
        }

        /// <summary>
        /// 从服务器同步数据
        /// </summary>
        private static void LoadSynchronousData()
        {
            Synchronous.GetFromService();
        }

        /// <summary>
        /// 单点登录后显示消息窗口
        /// </summary>
        private void OpenSessionWindow()
        {
            this.BeginInvoke(new Action(() => CallMessager(false)));
        }
    }
}
