/*
 * Acts as the ribbon main window that ties the user service, web pages and reminders together:
 * actions that open web pages go through OpenWebPage, which checks the session, the user signature
 * and a ".Deny" permission code with the user service before building the final URL and picking a
 * browser or an in-app tab. A background loop polls for order, problem-parcel and violation
 * reminders and marshals the combined text onto the UI thread, where it shows in a single message
 * form kept in CacheManager and reused through CallMessager. On closing, the window may ask for
 * confirmation, then closes that message form, posts a sign-out to the user service and launches a
 * termination helper with this process name.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DotNet.WinForm;
using DRARELOR.WayBill;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 界面主框架。
    /// 桌面有些使用教程，提醒，订阅服务提醒什么的功能比比较用的。
    /// </summary>
    public partial class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm, IBaseMainForm
    {
        /// <summary>
        /// Returns the one shared message form, creating it on first use; returns null whenever no
        /// user is logged on, so callers get nothing to show before logon. With show false the form
        /// is created but stays hidden; with show true it is restored, brought to the front and
        /// kept above other windows.
        /// </summary>
        public DotNet.WinForm.FrmMessage CallMessager(bool show = true)
        {
            if (DotNet.Utilities.BaseSystemInfo.UserIsLogOn == false)
            {
                return null;
            }

            if (CacheManager.frmMessage == null)
            {
                CacheManager.frmMessage = new DotNet.WinForm.FrmMessage();
                // Show followed by Hide creates the form's window without leaving it on screen, so
                // later calls such as ShowRemind have a created form to work with.
                if (show == false)
                {
                    CacheManager.frmMessage.Show();
                    CacheManager.frmMessage.Hide();
                }
            }
            if (show == true)
            {
                CacheManager.frmMessage.Visible = true;
                CacheManager.frmMessage.TopMost = true;
                CacheManager.frmMessage.Show();
                CacheManager.frmMessage.WindowState = FormWindowState.Normal;
                CacheManager.frmMessage.Activate();
            }
            return CacheManager.frmMessage;
        }

        #region private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">参数</param>
        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirmation and online sign-out apply only to a logged-on user; the termination
            // helper further down starts either way.
            if (BaseSystemInfo.UserIsLogOn)
            {
                if (this.MdiChildren.Length != 0)
                {
                    // If the only open child is the home page, the documents close without asking;
                    // any other open child triggers a Yes/No prompt that defaults to No, and No
                    // cancels the close.
                    if ((this.MdiChildren.Length == 1) && (this.MdiChildren[0].Name == "中天首页"))
                    {
                        this.CloseAllDocuments();
                    }
                    else if (MessageBox.Show(DotNet.Utilities.AppMessage.MSG0204, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                if (CacheManager.frmMessage != null)
                {
                    (CacheManager.frmMessage as DotNet.WinForm.BaseForm).ExitApplication = true;
                    CacheManager.frmMessage.Close();
                    CacheManager.frmMessage.Dispose();
                }

                // Sign-out is sent only when the client runs online. The response is decoded but
                // not used, and any failure is only logged, so a network error never stops the
                // window from closing.
                if (BaseSystemInfo.OnInternet)
                {
                    try
                    {
                        string url = BaseBusinessLogic.GetIPAddress() + "/UserCenterV42/LogOnService.ashx";
                        // 在线退出。
                        WebClient myWebClient = new WebClient();      //创建WebClinet实例myWebClient
                        NameValueCollection post = new NameValueCollection();
                        post.Add("function", "SignOut");
                        post.Add("openId", BaseSystemInfo.UserInfo.OpenId);
                        post.Add("createOpenId", true.ToString());
                        post.Add("systemCode", "Base");
                        post.Add("macAddress", BaseBusinessLogic.MacAddress(BaseSystemInfo.UserInfo));
                        post.Add("securityKey", BaseSystemInfo.SecurityKey);
                        Byte[] result = myWebClient.UploadValues(url, post);
                        System.Text.Encoding.UTF8.GetString(result);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(BaseSystemInfo.UserInfo, ex);
                    }
                }
            }

            // 终止进程开始
            if (File.Exists(BaseSystemInfo.StartupPath + "\\DRARELOR.Termination.exe"))
            {
                // The helper gets this process's name as its only argument. It starts only if its
                // executable exists in the startup folder, and a failed launch is logged without
                // stopping the close.
                ProcessStartInfo procStartInfo = new ProcessStartInfo();
                procStartInfo.FileName = BaseSystemInfo.StartupPath + "\\DRARELOR.Termination.exe";
                procStartInfo.Arguments = Process.GetCurrentProcess().ProcessName;
                try
                {
                    Process.Start(procStartInfo);
                }
                catch (Exception ex)
                {
                    Logger.Log(BaseSystemInfo.UserInfo, ex);
                }
            }
            // 终止进程结束

            this.Dispose();
        }
        #endregion

        #region private void OpenPage(string url, string text)
        /// <summary>
        /// 增加选项卡
        /// </summary>
        private void OpenPage(string url, string text = "中天首页")
        {
            // An empty first argument is passed to AddTabToTabControl; text defaults to the home
            // page title used by the close check above.
            AddTabToTabControl(string.Empty, url, text);
        }
        #endregion

        #region private void OnWorkspaceMenuClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void OnWorkspaceMenuClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region private void OnOpenNewWebWindowChanged(object sender, EventArgs e)
        /// <summary>
        /// 是否在新窗口打开
        /// </summary>
        private void OnOpenNewWebWindowChanged(object sender, EventArgs e)
        {
            if (this.FormLoaded)
            {
                // The setting stored is the inverse of the check item's value, and it is saved
                // only after FormLoaded is set, so values assigned while the form loads are not
                // written back.
                DotNet.Utilities.BaseSystemInfo.OpenNewWebWindow = !(bool)(this.autoLoginEditItem.EditValue);
                SaveUserConfig();
            }
        }
        #endregion

        #region private void OnRibbonCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        /// <summary>
        /// 不显示自定义菜单
        /// </summary>
        private void OnRibbonCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            e.ShowCustomizationMenu = false;
        }
        #endregion

        /// <summary>
        /// Queues an order reminder on the hidden message form; zero or negative counts show
        /// nothing. Example: 5 orders at 09:30 give "09:30 订单提醒：5&lt;br&gt;\n".
        /// </summary>
        public void ShowOrderCount(int orderCount)
        {
            if (orderCount > 0)
            {
                String orderMessage = string.Empty;
                DateTime messageTime = DateTime.Now;
                orderMessage = messageTime.ToString("HH:mm") + " 订单提醒：" + orderCount.ToString() + "<br>\n";
                CallMessager(false).ShowRemind(orderMessage);
            }
        }

        /// <summary>
        /// 定时扫描订单提醒，违规申报提醒，问题件提醒。
        /// </summary>
        private void RunReminderLoop()
        {
            // Endless loop meant for a background thread. Each pass first sleeps Remind.Interval,
            // so the first check comes one interval after start; an exception is logged and the
            // next pass still runs.
            while (true)
            {
                try
                {
                    Thread.Sleep(Remind.Interval);
                    int orderCount = 0;
                    // The previous check time is read before the field is moved to now, so each
                    // query covers the time since the last pass. Example: passes at 10:00 and
                    // 10:05 make the 10:05 pass ask for orders since 10:00.
                    DateTime? lastTime = this.lastCheckTime;
                    this.lastCheckTime = DateTime.Now;

                    Remind remind = new Remind();
                    string orderMessage = string.Empty;
                    orderCount = remind.GetOrderCount(lastTime);
                    if (orderCount > 0)
                    {
                        DateTime orderMessageTime = DateTime.Now;
                        orderMessage = orderMessageTime.ToString("HH:mm") + " 订单提醒：" + orderCount.ToString() + "<br>\n";
                    }

                    string problemMessage = remind.GetManRemind();
                    if (!string.IsNullOrEmpty(problemMessage))
                    {
                        DateTime problemMessageTime = DateTime.Now;
                        problemMessage = problemMessageTime.ToString("HH:mm") + " 问题件提醒：" + problemMessage + "<br>\n";
                    }

                    string declareMessage = remind.GetDeclareRemind();
                    if (!string.IsNullOrEmpty(declareMessage))
                    {
                        DateTime declareMessageTime = DateTime.Now;
                        declareMessage = declareMessageTime.ToString("HH:mm") + " 违规快件申报提醒：" + declareMessage + "<br>\n";
                    }

                    // Empty parts add nothing, so a pass with no reminders shows nothing; otherwise
                    // the message form is brought forward, because CallMessager is
                    // called with its default show value.
                    string remindMessage = orderMessage + problemMessage + declareMessage;
                    // Invoke runs the update on the UI thread, since this loop is not on it; it
                    // blocks until the form has taken the text.
                    if (!string.IsNullOrEmpty(remindMessage))
                    {
                        this.Invoke(new Action(() =>
                        {
                            DotNet.WinForm.FrmMessage frmMessage = this.CallMessager();
                            if (frmMessage != null)
                            {
                                frmMessage.DisplayString = remindMessage;
                            }
                        }));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(BaseSystemInfo.UserInfo, ex);
                }
            }
        }

        #region private void ShowMessageIfAny(string message)
        /// <summary>
        /// 在桌面显示同步消息
        /// </summary>
        private void ShowMessageIfAny(string message)
        {
            // Blank or whitespace-only messages are ignored; other messages go to the message form
            // without bringing it forward.
            if (!(string.IsNullOrWhiteSpace(message)))
            {
                CallMessager(false).ShowRemind(message);
            }
        }
        #endregion

        #region private bool CheckPermission(string systemCode, string text, bool showMessage)

        #region 检测用户是否包含系统的访问权限
        /// <summary>
        /// 检测用户是否包含系统的访问权限
        /// </summary>
        /// <returns>是否拒绝访问</returns>
        private bool CheckPermission(string systemCode, string text, bool showMessage = true)
        {
            // Returns true when access is denied. Access counts as allowed when the service
            // answers with an empty body; a network failure in UploadValues is not caught here and
            // reaches the caller.
            bool isDenied = false;

            string url = BaseBusinessLogic.GetIPAddress() + "/UserCenterV42/PermissionService.ashx?";
            // POST方式
            url = BaseBusinessLogic.GetIPAddress() + "/UserCenterV42/PermissionService.ashx";

            //按某个功能点做验证
            //包括角色权限检验
            //获取系统和功能点中的模块权限
            Byte[] result = null;

            // Post方式传参
            WebClient myWebClient = new WebClient();      //创建WebClinet实例myWebClient
            NameValueCollection post = new NameValueCollection();
            post.Add("function", "IsAuthorizedByUser");
            post.Add("userInfo", new JavaScriptSerializer().Serialize(BaseSystemInfo.UserInfo));
            // 检查系统代码
            post.Add("systemCode", systemCode);
            post.Add("userId", BaseSystemInfo.UserInfo.UserId);
            // The service is asked about a deny code built from the system code, so "OA" is
            // checked as "OA.Deny"; ignoreAdministrator is sent as "True".
            post.Add("permissionCode", systemCode + ".Deny");
            post.Add("ignoreAdministrator", true.ToString());
            post.Add("securityKey", BaseSystemInfo.SecurityKey);
            post.Add("MACAddress", BaseBusinessLogic.MacAddress(BaseSystemInfo.UserInfo));
            result = myWebClient.UploadValues(url, post);

            string s = string.Empty;

            if ((result != null) && (result.Length > 0))
            {
                s = System.Text.Encoding.UTF8.GetString(result);
            }
            if (!string.IsNullOrEmpty(s))
            {
                // The body is read as a JSON boolean such as true or false; the error box appears
                // only when showMessage is set and access is denied.
                isDenied = (new JavaScriptSerializer()).Deserialize<bool>(s);
                if ((showMessage) && (isDenied))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("拒绝进入" + text + "、请联系网点管理员开通访问权限才可以进入子系统。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return isDenied;
        }
        #endregion
        #endregion

        #region private void OnSyncTimerTick(object sender, EventArgs e)
        /// <summary>
        /// 检查同步时间
        /// </summary>
        private void OnSyncTimerTick(object sender, EventArgs e)
        {
            // Runs once synchronization has finished: reminderTimer is turned off and
            // AfterSynchronous is called.
            if (BaseSystemInfo.Synchronized)
            {
                this.reminderTimer.Enabled = false;
                AfterSynchronous();
            }
        }
        #endregion

        #region private bool OpenWebPage(string url, bool newLogin, string text, string permissionCode, bool? openNewWebWindow, bool? ieOnly, bool checkPermission, string description, bool isSetText)
        /// <summary>  
        /// 打开COS网站。  
        /// </summary>  
        /// <param name="url">URL</param>
        /// <param name="newLogin"></param>
        /// <param name="text"></param>
        /// <param name="permissionCode"></param>
        /// <param name="openNewWebWindow"></param>
        /// <param name="ieOnly"></param>
        /// <param name="checkPermission"></param>
        /// <param name="description"></param>
        /// <param name="isSetText"></param>
        /// <returns></returns>
        private bool OpenWebPage(string url, bool newLogin, string text, string permissionCode = null, bool? openNewWebWindow = null, bool? ieOnly = null, bool checkPermission = true, string description = null, bool isSetText = false)
        {
            // Returns false when the session check fails or permission is denied, and true once a
            // page has been opened; the click handlers use the result to set their button's
            // Enabled state.
            if (!CheckSessionAndUpgrade())
            {
                return false;
            }

            if (!DotNet.Business.ServiceUtil.VerifySignature(DotNet.Utilities.BaseSystemInfo.UserInfo))
            {
                LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", DotNet.Utilities.AppMessage.MSG0000);
                Application.Exit();
                return false;
            }

            // 检查当前登录用户是否拥有登录权限
            if (checkPermission)
            {
                // With no permission code, or with checkPermission false, the page opens without
                // asking the user service.
                if (!String.IsNullOrEmpty(permissionCode))
                {
                    if (CheckPermission(permissionCode, text))
                    {
                        return false;
                    }
                }
            }

            // Under security-center logon the URL is resolved by the security center client;
            // otherwise, when newLogin is set, an authorization code for system "Base" is fetched
            // and added, along with the user's parameters, by GetUserParameter.
            if (DotNet.WinForm.CommonModule.Utilities.SecurityCenterClient.Instance.IsLogOnBySecurityCenter)
            {
                url = DotNet.WinForm.CommonModule.Utilities.SecurityCenterClient.Instance.ResolveRedirectUrl(url, permissionCode, description);
            }
            else
            {
                string authorizationCode = string.Empty;
                if (newLogin)
                {
                    DotNet.Utilities.BaseResult baseResult = DotNet.Business.LogOnUtilities.GetAuthorizationCode(BaseSystemInfo.UserInfo, "Base");
                    if (!baseResult.Status)
                    {
                        LoadingUtil.ShowInformationMessage("授权码被篡改、拒绝跳转、拒绝任何操作、紧急情况拨打电话000-0000 0000。", DotNet.Utilities.AppMessage.MSG0000);
                        Application.Exit();
                        return false;
                    }
                    authorizationCode = baseResult.ResultValue;
                }
                // 对路径进行权限控制
                url = DotNet.Utilities.BaseSystemInfo.UserInfo.GetUserParameter(url, authorizationCode);
            }

            // An explicit openNewWebWindow of true opens an external browser (IE only when ieOnly
            // is true). Otherwise the global OpenNewWebWindow setting picks the default browser,
            // unless isSetText forces an in-app tab.
            if ((openNewWebWindow.HasValue) && (openNewWebWindow.Value))
            {
                if ((ieOnly.HasValue) && (ieOnly.Value))
                {
                    BaseInterfaceLogic.OpenIe(url);
                }
                else
                {
                    BaseInterfaceLogic.OpenBrowserUrl(url);
                }
            }
            else
            {
                if ((BaseSystemInfo.OpenNewWebWindow) && (!isSetText))
                {
                    BaseInterfaceLogic.OpenBrowserUrl(url);
                }
                else
                {
                    OpenPage(url, text);
                }
            }
            return true;
        }
        #endregion

        #region private void OnHelpMenuClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 帮助菜单
        /// </summary>
        private void OnHelpMenuClick(object sender, ItemClickEventArgs e)
        {
            string url = "http://webhelp.example";

            // newLogin is true, so an authorization code is requested; access is checked against
            // "DOTNETWEB.Deny".
            this.OpenWebPage(url, true, dotNetHelpItem.Caption, "DOTNETWEB");
        }
        #endregion

        #region private void ShowLogOnForm(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 显示登录窗体
        /// </summary>
        private void ShowLogOnForm(object sender, ItemClickEventArgs e)
        {
            // The message form can be TopMost from CallMessager, so it is hidden first to keep it
            // from covering the modal logon dialog.
            if ((CacheManager.frmMessage != null) && (CacheManager.frmMessage.Visible))
            {
                CacheManager.frmMessage.Visible = false;
            }
            CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog(this);
        }
        #endregion

        #region private void OnVerifyUserClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 打开子窗体
        /// </summary>
        private void OnVerifyUserClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!CheckSessionAndUpgrade())
            {
                return;
            }

            if (!DotNet.Business.ServiceUtil.VerifySignature(DotNet.Utilities.BaseSystemInfo.UserInfo))
            {
                LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", DotNet.Utilities.AppMessage.MSG0000);
                System.Windows.Forms.Application.Exit();
                return;
            }

            // The form name is the item name with its first three characters removed, for example
            // "btnFrmUser" gives "FrmUser", and the item's Tag must hold the assembly name; a
            // shorter name or a null Tag throws here.
            string formName = e.Item.Name.Substring(3);
            string assemblyName = e.Item.Tag.ToString();
            OpenMdiChildForm(this, formName, assemblyName);
        }
        #endregion

        #region private void OnWorkspaceClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void OnWorkspaceClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region OA
        /// <summary>
        /// OA
        /// </summary>
        private void OnOaLoginClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = string.Empty , permissionCode = string.Empty;

            url = "http://oa.example/Login/LoginByOpenId";
            permissionCode = "OA";
            // If access to "OA" is denied, or the session check fails, OpenWebPage returns false
            // and this button is disabled.
            oaLoginItem.Enabled = this.OpenWebPage(url, true, oaLoginItem.Caption, permissionCode);
        }
        #endregion

        #region 查件
        /// <summary>
        /// 使用查件方式直接跳转到查询页面
        /// </summary>
        private void OnSearchClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = "http://cx.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            // Uses the "Search" permission code, so a denied user finds this button disabled after
            // the first click.
            ribbonButton36.Enabled = this.OpenWebPage(url, true, ribbonButton36.Caption, "Search");
        }
        #endregion
    }
}
