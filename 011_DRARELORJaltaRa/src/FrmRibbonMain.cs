/*
 * Main ribbon window: an MDI container whose Load handler shows a logon dialog. After a successful
 * logon it registers the site and handle user through gateway agents, starts a background log
 * writer and asks for a scan type when none is stored. Buttons named btn… open child forms through
 * ChildFormManagement.LoadMdiForm once CheckUserIsLogOn and a signature check pass; the bt…
 * buttons open them directly. timerMessage drives data synchronisation while online, and
 * timerAfterSynchronous then waits for BaseSystemInfo.Synchronized before enabling the scan
 * buttons. Closing asks for confirmation when child forms or unsent BarCode records remain, then
 * shuts the barcode and PLC connections and kills the process after the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DotNet.Model;
using System.Threading;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan;
using DRARELOR.Scan.BarCode;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;
using System.Drawing;
using DRARELOR.WayBill;
using DRARELOR.Scan.AttachUpload.Observer;
using DRARELOR.BillPrint;
using DRARELOR.Scan.HKSDK;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 菜单窗体
    /// </summary>
    public class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm, IBaseMainForm
    {
        /// <summary>
        /// 窗体是否已加载完成
        /// </summary>
        public bool FormLoaded;
        
        public string[] args;
        private string strShowNotice = string.Empty;
        private string strPullNotice = string.Empty;
        private DateTime pullDateTime = new DateTime(2000, 1, 1);
        private PointF p;
        private bool mobileValiated;
        private DateTime? OrderCheckTime;

        #region 混存程序，控制工作连接框架
        /// <summary>
        /// 程序是否准备关闭
        /// </summary>
        private bool closeTag = true;
        /// <summary>
        /// ShowWindow,这个函数控制主窗体状态。
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="nCmdShow"></param>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, long nCmdShow);
        /// <summary>
        /// FindWindowEx
        /// </summary>
        /// <param name="ph"></param>
        /// <param name="ch"></param>
        /// <param name="cn"></param>
        /// <param name="wn"></param>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr ph, IntPtr ch, string cn, string wn);
        /// <summary>
        /// Foundation为外壳句柄,通过这个来找到IntPtr变量
        /// </summary>
        IntPtr handle = FindShellTrayWindow();

        /// <summary>
        /// 外壳句柄；没有 User32 的系统（Mono/Linux）上为 IntPtr.Zero
        /// </summary>
        private static IntPtr FindShellTrayWindow()
        {
            // FindWindowEx with zero parent and child handles and the class name Shell_TrayWnd
            // looks up the top-level taskbar window. The filter catches only the two exceptions
            // raised when User32 or its entry point cannot be loaded, so any other exception still
            // escapes the field initializer and the constructor.
            try
            {
                return FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", null);
            }
            catch (Exception exception) when (exception is DllNotFoundException || exception is EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
        /// <summary>
        /// SetParent
        /// </summary>
        /// <param name="hWndChild"></param>
        /// <param name="hWndParent"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern int SetParent(IntPtr hWndChild, IntPtr hWndParent);
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmRibbonMain()
        {
            // Only builds the controls and wires the handlers; the logon and all session set-up
            // happen later in FrmRibbonMain_Load.
            InitializeComponent();
        }

        /// <summary>
        /// 判断是否已登陆系统
        /// </summary>
        private bool CheckUserIsLogOn()
        {
            // Starts as true, so a caller with no logged-on session gets true back. The upgrade
            // and timeout checks below run only for a session that is already logged on.
            bool isLogOn = true;
            if (BaseSystemInfo.UserIsLogOn)
            {
                // The upgrade check runs at most once every 5 minutes. The 12-hour session check
                // runs on every call unless the upgrade check has already refused the logon.
                if ((DateTime.Now - BaseSystemInfo.UpgradeCheckTime).TotalMinutes > 5)
                {
                    // Stamped before the comparison, so a refused check still waits another 5
                    // minutes before it runs again.
                    BaseSystemInfo.UpgradeCheckTime = DateTime.Now;
                    string upgradeVersion = string.Empty;
                    upgradeVersion = "6.2016.12.28";
                    if (!string.IsNullOrEmpty(upgradeVersion) && new Version(System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion) < new Version(upgradeVersion))
                    {
                        LoadingUtil.ShowInformationMessage("有新版本发布、请关闭系统，进行自动升级。", AppMessage.MSG0000);
                        isLogOn = false;
                        // Close is requested and false is returned, so the button handler that
                        // called this opens no form.
                        this.Close();
                    }
                }
                // Hours since UserLogOnTime are compared with 12; a logon 13 hours ago gives 13 >
                // 12 and opens a fresh logon dialog. This call still returns false, so the clicked
                // form is not opened on this click even if the new logon succeeds.
                if (isLogOn && (DateTime.Now - BaseSystemInfo.UserLogOnTime).TotalHours > 12)
                {
                    LoadingUtil.ShowInformationMessage("登录超时，上次登录时间为：" + BaseSystemInfo.UserLogOnTime.ToString(BaseSystemInfo.DateTimeFormat) + "，请重新登录系统。", AppMessage.MSG0000);
                    // The logon form is fetched from CacheManager by the name in
                    // BaseSystemInfo.LogOnForm together with the string DotNet.WinForm, then shown
                    // modally with this window as owner.
                    Form frmLogOn = CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm");
                    frmLogOn.ShowInTaskbar = true;
                    frmLogOn.ShowDialog(this);
                    isLogOn = false;
                }
            }
            return isLogOn;
        }

        /// <summary>
        /// Load handler that gates the whole window on a successful logon and then runs the
        /// one-time session set-up.
        /// </summary>
        private void FrmRibbonMain_Load(object sender, EventArgs e)
        {  
            // The ribbon starts collapsed to its page headers.
            ribbonControl.Minimized = true;

            // A session already logged on skips the dialog and all of the set-up below, including
            // FormLoaded, which stays false; the bill buttons and OnProgramStarted check
            // FormLoaded and do nothing in that case.
            if (BaseSystemInfo.UserIsLogOn)
            {
                return;
            }

            // Hidden while the modal logon dialog runs, so only the dialog is on screen.
            this.Hide();
            Form frmLogOn = CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm");
            frmLogOn.ShowInTaskbar = true;
            frmLogOn.ShowDialog(this);

            // ShowDialog blocks until the logon form closes; UserIsLogOn is read again here to
            // learn the outcome.
            if (BaseSystemInfo.UserIsLogOn)//登录成功后
            {
                this.WindowState = FormWindowState.Maximized;

                BaseUserInfo user = BaseSystemInfo.UserInfo;
                ScanDetectionLogAgent scanDetectionLogAgent = new ScanDetectionLogAgent();
                // When no scan detection log exists for this user code, FromGettingData is shown
                // modally before set-up continues.
                if (!scanDetectionLogAgent.ScanDetectionLogIsHaving(user.Code))
                {
                    FromGettingData fromGettingData = new FromGettingData();
                    fromGettingData.ShowDialog();
                }
                // The string result picks BaseForm.NewOld: "1" sets true, "-1" and "-2" set false,
                // and "-2" also writes a log line. Any other value leaves NewOld unchanged.
                string authorizationIfEnabled = new AuthorizationIfEnabledAgent().SaveAuthorizationEnabled(BaseForm.ProvinceId, BaseForm.ProvinceName);
                if (authorizationIfEnabled == "1")
                {
                    //返回值为1并且网点不为空：新网点
                    BaseForm.NewOld = true;
                }
                if (authorizationIfEnabled == "-1")
                {
                    //返回值为-1并且网点不为空：老网点
                    BaseForm.NewOld = false;
                }
                if (authorizationIfEnabled == "-2")
                {
                    //数据库网点不存在并且新增网点失败
                    BaseForm.NewOld = false;
                    DotNet.Utilities.LogUtil.WriteInfo("新增网点失败!");
                }
                // A false result only writes a log line; start-up carries on.
                if (!new ScandisableHandleAgent().SaveScanDisableUser(BaseForm.ProvinceId, BaseForm.ProvinceName))
                {
                    DotNet.Utilities.LogUtil.WriteInfo("新增(句柄)用户失败!");
                }
                // The read-only SN box in the status bar takes the form's back colour in place of
                // the fixed colour set in InitializeComponent.
                this.repositoryItemTextEdit2.Appearance.BackColor = this.BackColor;
                DRARELORCommissioned comm = DrarelorCommissionedUtil.CreateCommissioned();
                // DeviceAuthorization is attached to AddMonitorDeviceAuthorization so a reported
                // device SN is shown in txtSn.
                comm.AddMonitorDeviceAuthorization += new AddMonitorDeviceAuthorizationHandler(DeviceAuthorization);
            }
            else
            {
                // Close inside Load does not stop this method, so it returns here after a failed
                // logon.
                this.Close();
                return;
            }

            // Reached only on the successful-logon path; other handlers test this flag before they
            // open anything.
            FormLoaded = true;
            // WriteLog runs on a thread-pool task, so Load does not wait for it.
            System.Threading.Tasks.Task.Factory.StartNew(() => { ScanInsertLog.Instance.WriteLog(); });
            // Stored in BaseForm.IsCenterOrSiteStatus, where other forms can read it.
            BaseForm.IsCenterOrSiteStatus = SurfaceInvoke.GetCurrUserIsSiteOrCenter(BaseSystemInfo.UserInfo.CompanyCode);
            // Reads the stored BarcodeType parameter for the cmScanType combo from the local
            // SQLite scan database. An empty or whitespace value means no scan type has been
            // chosen, and SelectScanType is shown modally.
            string value = new DotNet.Business.BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection)).GetParameter("BarcodeType", "ComboBoxEdit", "cmScanType");
            if (string.IsNullOrWhiteSpace(value))
            {
                SelectScanType selectScanType = new SelectScanType();
                selectScanType.ShowDialog();
            }
        }

        public void InitService()
        {
        }

        #region 初始化窗体(InitForm)
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public void InitForm()
        {
            // Assembly.Load throws when the assembly named in BaseSystemInfo.MainAssembly cannot
            // be found, before any caption below is set.
            Assembly.Load(BaseSystemInfo.MainAssembly);
            this.Text = string.Format("{0}-版本V{1}", BaseSystemInfo.SoftFullName, BaseSystemInfo.Version);

            this.lblCommandStatus.Caption = string.Format("欢迎使用 {0}", BaseSystemInfo.SoftFullName);
            this.lblCompanyUser.Caption = string.Format("当前用户：{0}({1})", BaseSystemInfo.UserInfo.RealName, BaseSystemInfo.UserInfo.DepartmentName);
            this.lblCalendar.Caption = DateTime.Now.ToString();

            // The skin gallery is added to the quick access toolbar only while that toolbar is
            // empty, so calling InitForm again does not add it twice.
            if (ribbonControl.Toolbar.ItemLinks.Count == 0)
            {
                SkinHelper.InitSkinGallery(rgbiSkins, true);
                this.ribbonControl.Toolbar.ItemLinks.Add(this.rgbiSkins);
            }
            // Applied after the gallery is built; it overrides the Office 2007 Blue skin set on
            // defaultLookAndFeel1.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");
            // Online sessions start with timerMessage, which synchronises first; offline sessions
            // go straight to timerAfterSynchronous.
            if (BaseSystemInfo.OnInternet)
            {
                this.timerMessage.Enabled = true;
            }
            else
            {
                this.timerAfterSynchronous.Enabled = true;
            }
        }
        #endregion

        #region 同步数据(timerMessage_Tick)
        /// <summary>
        /// 同步数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerMessage_Tick(object sender, EventArgs e)
        {
            if (BaseSystemInfo.OnInternet)
            {
                bool getData = true;
                if (!BaseSystemInfo.Synchronized)
                {
                    getData = true;
                }
                // Synchronisation runs when no SynchronizedTime is recorded or the last one is at
                // least 5 minutes old. For example, 3 minutes ago skips this tick and 6 minutes
                // ago opens FrmLoadData.
                if (BaseSystemInfo.SynchronizedTime.HasValue)
                {
                    if ((System.DateTime.Now - BaseSystemInfo.SynchronizedTime.Value).TotalMinutes < 5)
                    {
                        getData = false;
                    }
                }
                else
                {
                    getData = true;
                }

                if (getData)
                {
                    // The time is stamped and the timer stopped before the modal FrmLoadData. A
                    // Windows Forms timer keeps ticking inside a modal dialog's message loop, so
                    // without this the tick could open the dialog again.
                    BaseSystemInfo.SynchronizedTime = System.DateTime.Now;
                    this.timerMessage.Enabled = false;
                    // Only DialogResult.OK starts timerAfterSynchronous; with any other result
                    // timerMessage stays stopped and this tick starts nothing.
                    if (new FrmLoadData().ShowDialog() == DialogResult.OK)
                    {
                        this.timerMessage.Enabled = false;
                        this.timerAfterSynchronous.Enabled = true;
                    }
                }
            }
            else
            {
                // Going offline after start-up also hands over to timerAfterSynchronous.
                this.timerMessage.Enabled = false;
                this.timerAfterSynchronous.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// 同步数据后重新初始模块权限
        /// </summary>
        public void AfterSynchronous()
        {
            bool enabled = true;
            // Only enables: when DRARELOR.Scan.db is missing under StartupPath\DataBase the seven
            // scan buttons keep their current state, which InitializeComponent sets to disabled.
            enabled = File.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.Scan.db");
            if (enabled)
            {
                this.btnFrmBarcodeReaderScan.Enabled = enabled;
                this.btnFrmDT900Transmit.Enabled = enabled;
                this.btnFrmElectronicBalanceScan.Enabled = enabled;
                this.btnFrmHaseeBalanceScan.Enabled = enabled;
                this.btnFrmHaseeRecWeighScan.Enabled = enabled;
                this.btnFrmSiteFeeScan.Enabled = enabled;
                this.btnFrmReturnScan.Enabled = enabled;
            }
        }

        /// <summary>
        /// 获取用户有权限的功能
        /// </summary>
        private void GetPermissionList()
        {
            // Runs on the thread started by CheckMenu. File checks and permission calls stay on
            // that thread, and every control change goes through RunOnUiThread.
            bool enabled = true;
            //扫描
            enabled = File.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.Scan.db");
            // A missing scan database disables the seven scan buttons; when the file exists this
            // method leaves them to AfterSynchronous.
            if (!enabled)
            {
                RunOnUiThread(delegate
                {
                    this.btnFrmBarcodeReaderScan.Enabled = false;
                    this.btnFrmDT900Transmit.Enabled = false;
                    this.btnFrmElectronicBalanceScan.Enabled = false;
                    this.btnFrmHaseeBalanceScan.Enabled = false;
                    this.btnFrmHaseeRecWeighScan.Enabled = false;
                    this.btnFrmSiteFeeScan.Enabled = false;
                    this.btnFrmReturnScan.Enabled = false;
                });
            }
            // The import_sn and control_data permission checks can only show and enable their
            // buttons. A denied check leaves the designer state, which is hidden and disabled.
            if (DRARELOR.GatewayAgent.UserPermissionAgent.CheckPermissions(BaseSystemInfo.UserInfo.Id, "import_sn"))
            {
                RunOnUiThread(delegate
                {
                    this.btAuthorizationExcel.Enabled = true;
                    this.btAuthorizationExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                });
            }
            if (DRARELOR.GatewayAgent.UserPermissionAgent.CheckPermissions(BaseSystemInfo.UserInfo.Id, "control_data"))
            {
                RunOnUiThread(delegate
                {
                    this.btFrmAuthorizationConfig.Enabled = true;
                    this.btFrmAuthorizationConfig.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                });
            }
            //运单
            bool billEnabled = File.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.Bill.db");
            bool billPrintEnabled = File.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.BillPrint.db");
            bool receiptEnabled = File.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.Sign.db");
            // Each database file controls its own group: DRARELOR.Bill.db the four bill buttons,
            // DRARELOR.BillPrint.db printing, and DRARELOR.Sign.db the two receipt buttons. Unlike
            // the scan group, these are set both on and off.
            RunOnUiThread(delegate
            {
                this.btnFrmEnterBill.Enabled = billEnabled;
                this.btnFrmEnterImageBill.Enabled = billEnabled;
                this.btnFrmBillPicture.Enabled = billEnabled;
                this.btnBigGoods.Enabled = billEnabled;
                this.btnFrmBillPrint.Enabled = billPrintEnabled;

                this.btnFrmReceiptEntry.Enabled = receiptEnabled;
                this.btnFrmReceiptImage.Enabled = receiptEnabled;
            });
        }

        /// <summary>
        /// 在窗体线程上设置按钮（GetPermissionList 在后台线程运行）
        /// </summary>
        private void RunOnUiThread(MethodInvoker action)
        {
            // Called on the UI thread, the action runs directly; from any other thread Invoke
            // blocks the caller until the UI thread has run it.
            if (!this.InvokeRequired)
            {
                action();
                return;
            }
            // Invoke throws InvalidOperationException when the window handle no longer exists. The
            // catch covers only that type, so other exceptions from the action reach the calling
            // thread.
            try
            {
                this.Invoke(action);
            }
            catch (InvalidOperationException)
            {
                // the window was closed meanwhile: there are no buttons left to set
            }
        }
        #region 重新登录(ReLogOn)
        private bool reLogon;
        /// <summary>
        /// 重新登录
        /// </summary>
        public void ReLogOn()
        {
            // Only sets the flag and closes the child windows; the main window and the session
            // stay open.
            reLogon = true;
            CloseAllDocuments();
        }
        #endregion

        /// <summary>
        /// 检查模块权限
        /// </summary>
        public void CheckMenu()
        {
            // Each call starts a new thread, so repeated calls can run GetPermissionList at the
            // same time. IsBackground lets the process end without waiting for it.
            Thread threadTree = new Thread(new ThreadStart(GetPermissionList));
            threadTree.IsBackground = true;
            threadTree.Start();
        }

        #region 程序再次启动(OnProgramStarted)
        /// <summary>
        /// 程序再次启动时显示主窗体
        /// </summary>
        void OnProgramStarted(object state, bool timeout)
        {
            // Does nothing until Load has completed a successful logon.
            if (FormLoaded)
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Maximized;
            }
        }
        private bool isExitApp;
        #endregion

        #region 菜单功能
        private void xtraTabbedMdiManager1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks open the close menu, and only when the hit test lands on a tab
            // page header.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            DevExpress.XtraTabbedMdi.XtraTabHitInfo hitInfo = xtraTabbedMdiManager1.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader)
            {
                // The popup takes Cursor.Position in screen coordinates, while the hit test above
                // uses e.X and e.Y in the manager's client coordinates.
                popupMenu1.ShowPopup(Cursor.Position);
            }
        }
        private void popMenuCloseCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraTabbedMdi.XtraMdiTabPage page = this.xtraTabbedMdiManager1.SelectedPage;
            // SelectedPage is null when no child form is open, so the checks keep the menu item
            // harmless then.
            if (page != null && page.MdiChild != null)
            {
                page.MdiChild.Close();
            }
        }
        private void popMenuCloseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseAllDocuments();
        }
        private void popMenuCloseOther_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Compares by form type rather than instance, so forms of the same type as the
            // selected one stay open too. For example, with two scan-record tabs and one other tab
            // selected on a scan-record tab, only the other form closes.
            Type type = this.xtraTabbedMdiManager1.SelectedPage.MdiChild.GetType();
            // Walks from the last index down, so a page removed from Pages by closing its form
            // does not shift the indices still to visit.
            for (int i = this.xtraTabbedMdiManager1.Pages.Count - 1; i >= 0; i--)
            {
                DevExpress.XtraTabbedMdi.XtraMdiTabPage page = this.xtraTabbedMdiManager1.Pages[i];
                if (page != null && page.MdiChild != null)
                {

                    Form f = page.MdiChild;
                    if (f.GetType() != type)
                    {
                        f.Close();
                        // Dispose runs only when Close left the form undisposed, for example when
                        // a FormClosing handler cancelled the close; such a form is disposed
                        // anyway.
                        if (f != null && !f.IsDisposed) { f.Dispose(); }
                    }
                }
            }
        }

        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        public void CloseAllDocuments()
        {
            // MdiChildren returns an array, so closing children during the loop does not disturb
            // the iteration.
            foreach (Form mdiForm in this.MdiChildren)
            {
                mdiForm.Close();
                // Same rule as in popMenuCloseOther_ItemClick: a child whose close was cancelled
                // is still disposed.
                if (mdiForm != null && !mdiForm.IsDisposed) { mdiForm.Dispose(); }
            }
        }
        #endregion

        #region 窗口验证
        /// <summary>
        /// 在线帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // btnHelp is hidden by InitializeComponent, so this runs only if the item is made
            // visible.
            BaseInterfaceLogic.OpenBrowserUrl(BaseSystemInfo.FeedbackUrl);
        }
        private void FrmRibbonMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region 退出系统

            // Confirmation applies only to a logged-on session with child forms. When the only
            // child carries the fixed home-page name, it is closed without asking.
            if (BaseSystemInfo.UserIsLogOn)
            {

                if (this.MdiChildren.Length > 0)
                {
                    if ((this.MdiChildren.Length == 1) && this.MdiChildren[0].Name.Equals("中天首页"))
                    {
                        CloseAllDocuments();
                    }
                    else
                    {
                        // The default button is No (Button2), so pressing Enter keeps the window
                        // open.
                        if (MessageBox.Show(AppMessage.MSG0204, AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }


            #endregion
            // When unsent BarCode records remain, answering No cancels the close.
            int count = BarCodeTypeSelect.CloseBarcode();
            // CloseBarcode has already run when the question is asked, so it is called even when
            // the user then cancels the close.
            if (count > 0)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("BarCode有" + count + "条数据未上传,是否关闭?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Device authorization status is written back as false once the close is confirmed.
            if (BaseSystemInfo.UserIsLogOn)
            {
                DrarelorCommissionedUtil.CreateCommissioned().WritebackDeviceAuthorizationStatus(false);
            }
            // These run on every confirmed close, whether or not a user is logged on.
            BarCodeTypeSelect.CloseFirmBarCode();
            PLCScoket.Close();
        }

        /// <summary>
        /// 关闭程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Goes through FrmRibbonMain_FormClosing, so the same confirmations apply as when
            // closing with the window button.
            this.Close();
        }

        private void ribbonControl_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            // Suppresses the ribbon's right-click customisation menu.
            e.ShowCustomizationMenu = false;
        }
        #endregion

        /// <summary>
        /// 数据同步后才能执行的操作（如：页面加载初始化数据、本地扫描初始化数据）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerAfterSynchronous_Tick(object sender, EventArgs e)
        {
            // Polled every 1000 ms until Synchronized becomes true. The timer is stopped first, so
            // AfterSynchronous runs once each time the timer is enabled.
            if (BaseSystemInfo.Synchronized)
            {
                this.timerAfterSynchronous.Enabled = false;
                this.AfterSynchronous();
            }
        }

        #region 按钮单击(btnLoadMdiForm_ItemClick)
        /// <summary>
        /// 按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadMdiForm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CheckUserIsLogOn may show a message or a logon dialog itself; false means no form is
            // opened on this click.
            if (CheckUserIsLogOn())
            {
                // A failed signature check on the current user info exits the whole application
                // rather than just skipping the form.
                if (!ServiceUtil.VerifySignature(BaseSystemInfo.UserInfo))
                {
                    LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                // The item name minus the 3-character "btn" prefix is the form code. For example,
                // "btnFrmBarcodeReaderScan" gives "FrmBarcodeReaderScan". Tag holds the program
                // id, such as "DRARELOR.Scan", so the buttons routed here need a non-null Tag.
                string code = e.Item.Name.Substring(3);
                string programId = e.Item.Tag.ToString();
                ChildFormManagement.LoadMdiForm(this, code, programId);
            }
        }
        #endregion
        /// <summary>   
        /// 退出系统   
        /// </summary>   
        private void btnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same path as barButtonExit_ItemClick, including the closing confirmations.
            this.Close();
        }

        private void btnCheckUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs on demand, independent of the 5-minute version check in CheckUserIsLogOn.
            ProcessHelper.AutoUpdate();
        }
        /// <summary>
        /// 手机单票识别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFrmBillIdentification_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same gate and routing as btnLoadMdiForm_ItemClick.
            if (CheckUserIsLogOn())
            {
                if (!ServiceUtil.VerifySignature(BaseSystemInfo.UserInfo))
                {
                    LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                string code = e.Item.Name.Substring(3);
                string programId = e.Item.Tag.ToString();
                ChildFormManagement.LoadMdiForm(this, code, programId);
            }
        }

        /// <summary>
        /// Wired to btnFrmHaseeBalanceScan, so the form code is FrmHaseeBalanceScan and the program
        /// id is DRARELOR.Scan.
        /// </summary>
        private void btnFrmHaseeBalanceScan_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CheckUserIsLogOn())
            {
                if (!ServiceUtil.VerifySignature(BaseSystemInfo.UserInfo))
                {
                    LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                string code = e.Item.Name.Substring(3);
                string programId = e.Item.Tag.ToString();
                ChildFormManagement.LoadMdiForm(this, code, programId);
            }
        }

        /// <summary>
        /// Wired to btnFrmHaseeRecWeighScan, so the form code is FrmHaseeRecWeighScan and the
        /// program id is DRARELOR.Scan.
        /// </summary>
        private void btnFrmHaseeRecWeighScan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CheckUserIsLogOn())
            {
                if (!ServiceUtil.VerifySignature(BaseSystemInfo.UserInfo))
                {
                    LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                string code = e.Item.Name.Substring(3);
                string programId = e.Item.Tag.ToString();
                ChildFormManagement.LoadMdiForm(this, code, programId);
            }
        }
        #region 运单菜单
        private void btnFrmEnterBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The bill form is a single instance reached through GetInstance. IsOpen is set before
            // the first Show, and later clicks only make that instance visible and maximised.
            if (FormLoaded)
            {
                if (CheckUserIsLogOn())
                {
                    if (!FrmEnterBill.IsOpen)
                    {
                        FrmEnterBill.IsOpen = true;
                        FrmEnterBill.GetInstance().Show();
                    }
                    else
                    {
                        FrmEnterBill frmEnterBill = FrmEnterBill.GetInstance();
                        frmEnterBill.Visible = true;
                        frmEnterBill.WindowState = FormWindowState.Maximized;
                    }
                }
            }

        }
        /// <summary>
        /// Same single-instance pattern as btnFrmEnterBill_ItemClick, for the image bill form.
        /// </summary>
        private void btnFrmEnterImageBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (FormLoaded)
            {
                if (CheckUserIsLogOn())
                {
                    if (!FrmEnterImageBill.IsOpen)
                    {
                        FrmEnterImageBill.IsOpen = true;
                        FrmEnterImageBill.GetInstance().Show();
                    }
                    else
                    {
                        FrmEnterImageBill frmEnterImageBill = FrmEnterImageBill.GetInstance();
                        frmEnterImageBill.Visible = true;
                        frmEnterImageBill.WindowState = FormWindowState.Maximized;
                    }
                }
            }
        }
        /// <summary>
        /// A new FrmBillPrint is created on each click and shown modally with this window as owner.
        /// </summary>
        private void btnFrmBillPrint_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (FormLoaded)
            {
                if (CheckUserIsLogOn())
                {
                    FrmBillPrint frmBillPrint = new FrmBillPrint();
                    frmBillPrint.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// Needs no Tag, unlike the buttons routed through LoadMdiForm; it follows the same
        /// single-instance pattern as btnFrmEnterBill_ItemClick.
        /// </summary>
        private void btnBigGoods_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (FormLoaded)
            {
                if (CheckUserIsLogOn())
                {
                    if (!FrmBigGoods.IsOpen)
                    {
                        FrmBigGoods.IsOpen = true;
                        FrmBigGoods.GetInstance().Show();
                    }
                    else
                    {
                        FrmBigGoods frmBigGoods = FrmBigGoods.GetInstance();
                        frmBigGoods.Visible = true;
                        frmBigGoods.WindowState = FormWindowState.Maximized;
                    }
                }
            }
        }

        private void btnScanner_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens without the FormLoaded, logon or signature checks used by the other buttons.
            FrmScannerOption frmScanner = new FrmScannerOption();
            frmScanner.ShowDialog();
        }
        #endregion

        private void FrmRibbonMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Kills the current process once the form has closed, which also ends any background
            // threads and tasks still running.
            Process.GetProcessById(Process.GetCurrentProcess().Id).Kill();
        }

        private void btnFrmCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CheckUserIsLogOn())
            {
                if (!ServiceUtil.VerifySignature(BaseSystemInfo.UserInfo))
                {
                    LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                // For btnFrmCheck the code is FrmCheck and the program id is DRARELOR.Scan.
                string code = e.Item.Name.Substring(3);
                string programId = e.Item.Tag.ToString();
                ChildFormManagement.LoadMdiForm(this, code, programId);
            }
        }

        private void btnFrmNotice_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CheckUserIsLogOn())
            {
                if (!ServiceUtil.VerifySignature(BaseSystemInfo.UserInfo))
                {
                    LoadingUtil.ShowInformationMessage("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                // For btnFrmNotice the code is FrmNotice and the program id is DRARELOR.Scan.
                string code = e.Item.Name.Substring(3);
                string programId = e.Item.Tag.ToString();
                ChildFormManagement.LoadMdiForm(this, code, programId);
            }
        }

        private void FrmRibbonMain_Shown(object sender, EventArgs e)
        {
            // The form is published as BaseObserver.MainForm before the attachment queue and
            // upload threads start, and both start only when the window is first shown.
            BaseObserver.MainForm = this;
            DRARELOR.Scan.AttachUpload.Task.TaskThread.QueueStart();
            DRARELOR.Scan.AttachUpload.Task.TaskThread.UploadStart();
        }

        private void btAuthorizationExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Substring(2) drops the 2-character bt prefix, so btAuthorizationExcel gives
            // AuthorizationExcel. This handler runs no logon or signature check before opening the
            // form.
            string code = e.Item.Name.Substring(2);
            string programId = e.Item.Tag.ToString();
            ChildFormManagement.LoadMdiForm(this, code, programId);
        }

        private void btFrmAuthorizationConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            // For btFrmAuthorizationConfig the code is FrmAuthorizationConfig; like the other bt
            // handlers, it opens the form without the logon or signature checks.
            string code = e.Item.Name.Substring(2);
            string programId = e.Item.Tag.ToString();
            ChildFormManagement.LoadMdiForm(this, code, programId);
        }

        private void ribbonControl_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
        {
            // Matched on the page's Text, so changing that caption stops the prompt. e.Cancel is
            // not set, so the page still changes once FrmPrompt closes.
            if (e.Page.Text == "运单管理")
            {
                FrmPrompt frmPrompt = new FrmPrompt();
                frmPrompt.ShowDialog();
            }
        }

        private void btFrmPLCScoketConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            // For btFrmPLCScoketConfig the code is FrmPLCScoketConfig and the program id is
            // DRARELOR.Scan, with no logon or signature check first.
            string code = e.Item.Name.Substring(2);
            string programId = e.Item.Tag.ToString();
            ChildFormManagement.LoadMdiForm(this, code, programId);
        }

        private void DeviceAuthorization(string sncode, string model, string manufacturer)
        {
            // Only the SN is shown; model and manufacturer are not used here.
            this.txtSn.EditValue = sncode;
            // Detaches this handler from the AddMonitorDeviceAuthorization event of the object
            // that CreateCommissioned returns at this point.
            DrarelorCommissionedUtil.CreateCommissioned().AddMonitorDeviceAuthorization -= new AddMonitorDeviceAuthorizationHandler(DeviceAuthorization);

        }

        private void btFrmBarCodeConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            // For btFrmBarCodeConfig the code is FrmBarCodeConfig and the program id is
            // DRARELOR.Scan.
            string code = e.Item.Name.Substring(2);
            string programId = e.Item.Tag.ToString();
            ChildFormManagement.LoadMdiForm(this, code, programId);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the timers, menus and managers created with it in
            // InitializeComponent, so disposing it also stops both timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Builds the layout: four ribbon pages, the status bar, the tabbed MDI manager and both
        /// timers. The item names and Tags set here drive the routing in the click handlers, so
        /// renaming a btn or bt item changes the form code it opens. Most scan and bill buttons
        /// start disabled until AfterSynchronous or GetPermissionList enables them. timerMessage
        /// keeps the default 100 ms interval, while timerAfterSynchronous ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRibbonMain));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barItemExit = new DevExpress.XtraBars.BarButtonItem();
            this.progressBar = new DevExpress.XtraBars.BarEditItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.btnRelogin = new DevExpress.XtraBars.BarButtonItem();
            this.popMenuCloseCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.popMenuCloseAll = new DevExpress.XtraBars.BarButtonItem();
            this.popMenuCloseOther = new DevExpress.XtraBars.BarButtonItem();
            this.barDockingMenuItem1 = new DevExpress.XtraBars.BarDockingMenuItem();
            this.lblCommandStatus = new DevExpress.XtraBars.BarStaticItem();
            this.lblCalendar = new DevExpress.XtraBars.BarStaticItem();
            this.lblCompanyUser = new DevExpress.XtraBars.BarStaticItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmBarcodeReaderScan = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmElectronicBalanceScan = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmPortOption = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmSiteFeeScan = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmReceiptEntry = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmReceiptImage = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmDT900Transmit = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmSynchronous = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmScanRecords = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmReturnScan = new DevExpress.XtraBars.BarButtonItem();
            this.btnCheckUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmHaseeBalanceScan = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmHaseeRecWeighScan = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmEnterBill = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmEnterImageBill = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmBillPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmBillPicture = new DevExpress.XtraBars.BarButtonItem();
            this.btnBigGoods = new DevExpress.XtraBars.BarButtonItem();
            this.btnScanner = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmCheck = new DevExpress.XtraBars.BarButtonItem();
            this.btnFrmNotice = new DevExpress.XtraBars.BarButtonItem();
            this.btFrmHandleConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.btAuthorizationExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btFrmAuthorizationConfig = new DevExpress.XtraBars.BarButtonItem();
            this.btFrmPLCScoketConfig = new DevExpress.XtraBars.BarButtonItem();
            this.lbSn = new DevExpress.XtraBars.BarStaticItem();
            this.txtSn = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btFrmBarCodeConfig = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.cyvavik_scan = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.cyvavik_package_scan = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cyvavik_biz = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.cyvavik_syslogin = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cyvavik_base_data = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.cyvavik_common_data = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cyvavik_help = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.cyvavik_notice = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.timerMessage = new System.Windows.Forms.Timer(this.components);
            this.timerAfterSynchronous = new System.Windows.Forms.Timer(this.components);
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Images = this.imageCollection1;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.rgbiSkins,
            this.barItemExit,
            this.progressBar,
            this.btnExit,
            this.btnRelogin,
            this.popMenuCloseCurrent,
            this.popMenuCloseAll,
            this.popMenuCloseOther,
            this.barDockingMenuItem1,
            this.barButtonExit,
            this.lblCommandStatus,
            this.lblCalendar,
            this.lblCompanyUser,
            this.btnHelp,
            this.btnFrmBarcodeReaderScan,
            this.btnFrmElectronicBalanceScan,
            this.btnFrmPortOption,
            this.btnFrmSiteFeeScan,
            this.btnFrmReceiptEntry,
            this.btnFrmReceiptImage,
            this.btnFrmDT900Transmit,
            this.btnFrmSynchronous,
            this.btnFrmScanRecords,
            this.btnFrmReturnScan,
            this.btnCheckUpdate,
            this.btnFrmHaseeBalanceScan,
            this.btnFrmHaseeRecWeighScan,
            this.btnFrmEnterBill,
            this.btnFrmEnterImageBill,
            this.btnFrmBillPrint,
            this.btnFrmBillPicture,
            this.btnBigGoods,
            this.btnScanner,
            this.btnFrmCheck,
            this.btnFrmNotice,
            this.btFrmHandleConfiguration,
            this.btAuthorizationExcel,
            this.btFrmAuthorizationConfig,
            this.btFrmPLCScoketConfig,
            this.lbSn,
            this.txtSn,
            this.btFrmBarCodeConfig});
            this.ribbonControl.LargeImages = this.imageCollection1;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonControl.MaxItemId = 309;
            this.ribbonControl.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.ribbonControl.ExpandCollapseItem);
            this.ribbonControl.PageHeaderItemLinks.Add(this.btnHelp);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.cyvavik_scan,
            this.cyvavik_biz,
            this.cyvavik_base_data,
            this.cyvavik_help});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemTextEdit2});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1261, 147);
            this.ribbonControl.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            this.ribbonControl.SelectedPageChanging += new DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler(this.ribbonControl_SelectedPageChanging);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ItemLinks.Add(this.barButtonExit);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbonControl;
            // 
            // barButtonExit
            // 
            this.barButtonExit.Caption = "退出系统";
            this.barButtonExit.Id = 66;
            this.barButtonExit.ImageIndex = 23;
            this.barButtonExit.Name = "barButtonExit";
            this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExit_ItemClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "add.ico");
            this.imageCollection1.Images.SetKeyName(1, "remove.ico");
            this.imageCollection1.Images.SetKeyName(2, "search.ico");
            this.imageCollection1.Images.SetKeyName(3, "Search2.ICO");
            this.imageCollection1.Images.SetKeyName(4, "cubes_class libraries4.ico");
            this.imageCollection1.Images.SetKeyName(5, "new_file.ico");
            this.imageCollection1.Images.SetKeyName(6, "Excel.ICO");
            this.imageCollection1.Images.SetKeyName(7, "Setting_3.ico");
            this.imageCollection1.Images.SetKeyName(8, "Books.ico");
            this.imageCollection1.Images.SetKeyName(9, "User.ICO");
            this.imageCollection1.Images.SetKeyName(10, "组织机构.png");
            this.imageCollection1.Images.SetKeyName(11, "密码修改.png");
            this.imageCollection1.Images.SetKeyName(12, "菜单权限.png");
            this.imageCollection1.Images.SetKeyName(13, "Diagram.ico");
            this.imageCollection1.Images.SetKeyName(14, "XP-calendar.png");
            this.imageCollection1.Images.SetKeyName(15, "Stock2.ICO");
            this.imageCollection1.Images.SetKeyName(16, "即时通讯.png");
            this.imageCollection1.Images.SetKeyName(17, "Box_Blue.png");
            this.imageCollection1.Images.SetKeyName(18, "info16.png");
            this.imageCollection1.Images.SetKeyName(19, "Help_Circle_Blue.png");
            this.imageCollection1.Images.SetKeyName(20, "重新登录.png");
            this.imageCollection1.Images.SetKeyName(21, "Customer.ICO");
            this.imageCollection1.Images.SetKeyName(22, "系统主页.png");
            this.imageCollection1.Images.SetKeyName(23, "退出系统.png");
            this.imageCollection1.Images.SetKeyName(24, "按菜单查询.png");
            this.imageCollection1.Images.SetKeyName(25, "按日期查询.png");
            this.imageCollection1.Images.SetKeyName(26, "菜单设置.png");
            this.imageCollection1.Images.SetKeyName(27, "访问情况.png");
            this.imageCollection1.Images.SetKeyName(28, "关于.png");
            this.imageCollection1.Images.SetKeyName(29, "用户审核.png");
            this.imageCollection1.Images.SetKeyName(30, "申请账户.png");
            this.imageCollection1.Images.SetKeyName(31, "系统选项.png");
            this.imageCollection1.Images.SetKeyName(32, "系统配置.png");
            this.imageCollection1.Images.SetKeyName(33, "系统异常.png");
            this.imageCollection1.Images.SetKeyName(34, "应用设置.png");
            this.imageCollection1.Images.SetKeyName(35, "用户管理.png");
            this.imageCollection1.Images.SetKeyName(36, "角色权限.png");
            this.imageCollection1.Images.SetKeyName(37, "用户权限.png");
            this.imageCollection1.Images.SetKeyName(38, "按用户查询.png");
            this.imageCollection1.Images.SetKeyName(39, "OA系统.png");
            this.imageCollection1.Images.SetKeyName(40, "仲裁系统.png");
            this.imageCollection1.Images.SetKeyName(41, "物料管理.png");
            this.imageCollection1.Images.SetKeyName(42, "汽运系统.png");
            this.imageCollection1.Images.SetKeyName(43, "手机短信.png");
            this.imageCollection1.Images.SetKeyName(44, "集运系统.png");
            this.imageCollection1.Images.SetKeyName(45, "故障报修.png");
            this.imageCollection1.Images.SetKeyName(46, "查询系统.png");
            this.imageCollection1.Images.SetKeyName(47, "短信管理.png");
            this.imageCollection1.Images.SetKeyName(48, "巴枪扫描.png");
            this.imageCollection1.Images.SetKeyName(49, "电子秤扫描.png");
            this.imageCollection1.Images.SetKeyName(50, "串口配置.png");
            this.imageCollection1.Images.SetKeyName(51, "扫描查询.png");
            this.imageCollection1.Images.SetKeyName(52, "GIS系统.png");
            this.imageCollection1.Images.SetKeyName(53, "UserInfo.png");
            this.imageCollection1.Images.SetKeyName(54, "订单管理.png");
            this.imageCollection1.Images.SetKeyName(55, "角色管理.png");
            this.imageCollection1.Images.SetKeyName(56, "组织机构权限.png");
            this.imageCollection1.Images.SetKeyName(57, "关于软件.png");
            this.imageCollection1.Images.SetKeyName(58, "网点信息.png");
            this.imageCollection1.Images.SetKeyName(59, "行政区域.png");
            this.imageCollection1.Images.SetKeyName(60, "看图录单.png");
            this.imageCollection1.Images.SetKeyName(61, "网点录单.png");
            this.imageCollection1.Images.SetKeyName(62, "批量发送.png");
            this.imageCollection1.Images.SetKeyName(63, "发送记录.png");
            this.imageCollection1.Images.SetKeyName(64, "MODEL.png");
            this.imageCollection1.Images.SetKeyName(65, "问题件管理.png");
            this.imageCollection1.Images.SetKeyName(66, "BillPrint.png");
            this.imageCollection1.Images.SetKeyName(67, "报价管理.png");
            this.imageCollection1.Images.SetKeyName(68, "运单管理.png");
            this.imageCollection1.Images.SetKeyName(69, "扫描修改.png");
            this.imageCollection1.Images.SetKeyName(70, "网点收费扫描.png");
            this.imageCollection1.Images.SetKeyName(71, "签收录入.png");
            this.imageCollection1.Images.SetKeyName(72, "签收管理.png");
            this.imageCollection1.Images.SetKeyName(73, "图片签收.png");
            this.imageCollection1.Images.SetKeyName(74, "快件跟踪.png");
            this.imageCollection1.Images.SetKeyName(75, "UploadBillPicture.png");
            this.imageCollection1.Images.SetKeyName(76, "数据驾驶舱.png");
            this.imageCollection1.Images.SetKeyName(77, "中通官网.png");
            this.imageCollection1.Images.SetKeyName(78, "基础资料2.png");
            this.imageCollection1.Images.SetKeyName(79, "qqprotect.png");
            this.imageCollection1.Images.SetKeyName(80, "第三方签收管理.png");
            this.imageCollection1.Images.SetKeyName(81, "无线扫描.png");
            this.imageCollection1.Images.SetKeyName(82, "计算器.png");
            this.imageCollection1.Images.SetKeyName(83, "登录日志.png");
            this.imageCollection1.Images.SetKeyName(84, "用户审核.png");
            this.imageCollection1.Images.SetKeyName(85, "设置主管.png");
            this.imageCollection1.Images.SetKeyName(86, "身份验证.png");
            this.imageCollection1.Images.SetKeyName(87, "问题件管理.png");
            this.imageCollection1.Images.SetKeyName(88, "安全中心.png");
            this.imageCollection1.Images.SetKeyName(89, "BigGoods.png");
            this.imageCollection1.Images.SetKeyName(90, "班车称重.png");
            this.imageCollection1.Images.SetKeyName(91, "班车回皮.png");
            this.imageCollection1.Images.SetKeyName(92, "参数设置.png");
            this.imageCollection1.Images.SetKeyName(93, "称重管理.png");
            this.imageCollection1.Images.SetKeyName(94, "CRM.png");
            this.imageCollection1.Images.SetKeyName(95, "快递管家.png");
            this.imageCollection1.Images.SetKeyName(96, "结算系统.png");
            this.imageCollection1.Images.SetKeyName(97, "论坛.png");
            this.imageCollection1.Images.SetKeyName(98, "账单管理.png");
            this.imageCollection1.Images.SetKeyName(99, "短信模板.png");
            this.imageCollection1.Images.SetKeyName(100, "更换手机.png");
            this.imageCollection1.Images.SetKeyName(101, "网点信息.png");
            this.imageCollection1.Images.SetKeyName(102, "网点通讯录.png");
            this.imageCollection1.Images.SetKeyName(103, "网点查询.png");
            this.imageCollection1.Images.SetKeyName(104, "基本资料.png");
            this.imageCollection1.Images.SetKeyName(105, "登录日志.png");
            this.imageCollection1.Images.SetKeyName(106, "大头笔查询.png");
            this.imageCollection1.Images.SetKeyName(107, "大头笔管理.png");
            this.imageCollection1.Images.SetKeyName(108, "会议申请.png");
            this.imageCollection1.Images.SetKeyName(109, "加班申请.png");
            this.imageCollection1.Images.SetKeyName(110, "培训记录.png");
            this.imageCollection1.Images.SetKeyName(111, "请假申请.png");
            this.imageCollection1.Images.SetKeyName(112, "用车申请.png");
            this.imageCollection1.Images.SetKeyName(113, "办公用品领用.png");
            this.imageCollection1.Images.SetKeyName(114, "请假单.png");
            this.imageCollection1.Images.SetKeyName(115, "固定资产登记.png");
            this.imageCollection1.Images.SetKeyName(116, "考勤打卡.png");
            this.imageCollection1.Images.SetKeyName(117, "扫描记录.png");
            this.imageCollection1.Images.SetKeyName(118, "航空系统.png");
            this.imageCollection1.Images.SetKeyName(119, "统计运营.png");
            this.imageCollection1.Images.SetKeyName(120, "视频教学.png");
            this.imageCollection1.Images.SetKeyName(121, "微快递.png");
            this.imageCollection1.Images.SetKeyName(122, "监察.png");
            this.imageCollection1.Images.SetKeyName(123, "黑名單系統.png");
            this.imageCollection1.Images.SetKeyName(124, "ztbest.png");
            this.imageCollection1.Images.SetKeyName(125, "客服质检系统.png");
            this.imageCollection1.Images.SetKeyName(126, "中转管理.png");
            this.imageCollection1.Images.SetKeyName(127, "第三方录单.png");
            this.imageCollection1.Images.SetKeyName(128, "筋斗云蓝.png");
            this.imageCollection1.Images.SetKeyName(129, "库存管理.png");
            this.imageCollection1.Images.SetKeyName(130, "资产管理.png");
            this.imageCollection1.Images.SetKeyName(131, "KPI.png");
            this.imageCollection1.Images.SetKeyName(132, "主动售后 .png");
            this.imageCollection1.Images.SetKeyName(133, "全网对账单.png");
            this.imageCollection1.Images.SetKeyName(134, "检测更新.png");
            this.imageCollection1.Images.SetKeyName(135, "申诉.png");
            this.imageCollection1.Images.SetKeyName(136, "集团客户.png");
            this.imageCollection1.Images.SetKeyName(137, "客户资料.png");
            this.imageCollection1.Images.SetKeyName(138, "itzx.png");
            this.imageCollection1.Images.SetKeyName(139, "图像识别.png");
            this.imageCollection1.Images.SetKeyName(140, "营运管控报表.png");
            this.imageCollection1.Images.SetKeyName(141, "电子包牌.png");
            this.imageCollection1.Images.SetKeyName(142, "新仲裁系统.png");
            this.imageCollection1.Images.SetKeyName(143, "菜鸟天地.png");
            this.imageCollection1.Images.SetKeyName(144, "盘古.png");
            this.imageCollection1.Images.SetKeyName(145, "FYSB.ico");
            this.imageCollection1.Images.SetKeyName(146, "FYXT.png");
            this.imageCollection1.Images.SetKeyName(147, "FPGL.png");
            this.imageCollection1.Images.SetKeyName(148, "神州称重系统.png");
            this.imageCollection1.Images.SetKeyName(149, "SZXT.png");
            this.imageCollection1.Images.SetKeyName(150, "新基础资料.png");
            this.imageCollection1.Images.SetKeyName(151, "财务BI.png");
            this.imageCollection1.Images.SetKeyName(152, "神州收件称重.png");
            this.imageCollection1.Images.SetKeyName(153, "更多产品.png");
            this.imageCollection1.Images.SetKeyName(154, "新数据驾驶舱.png");
            this.imageCollection1.Images.SetKeyName(155, "国际仓库.png");
            this.imageCollection1.Images.SetKeyName(156, "国际官网.png");
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "ribbonGalleryBarItem1";
            galleryItemGroup1.Caption = "Group1";
            this.rgbiSkins.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.rgbiSkins.Id = 21;
            this.rgbiSkins.Name = "rgbiSkins";
            // 
            // barItemExit
            // 
            this.barItemExit.Caption = "退出系统";
            this.barItemExit.Id = 22;
            this.barItemExit.LargeImageIndex = 23;
            this.barItemExit.Name = "barItemExit";
            // 
            // progressBar
            // 
            this.progressBar.Edit = null;
            this.progressBar.EditValue = 50;
            this.progressBar.Id = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.progressBar.Width = 200;
            // 
            // btnExit
            // 
            this.btnExit.Caption = "退出系统";
            this.btnExit.Id = 56;
            this.btnExit.LargeImageIndex = 23;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // btnRelogin
            // 
            this.btnRelogin.Caption = "重新登录(&R)";
            this.btnRelogin.Id = 57;
            this.btnRelogin.ImageIndex = 10;
            this.btnRelogin.Name = "btnRelogin";
            // 
            // popMenuCloseCurrent
            // 
            this.popMenuCloseCurrent.Caption = "关闭当前窗口(&C)";
            this.popMenuCloseCurrent.Id = 60;
            this.popMenuCloseCurrent.Name = "popMenuCloseCurrent";
            this.popMenuCloseCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popMenuCloseCurrent_ItemClick);
            // 
            // popMenuCloseAll
            // 
            this.popMenuCloseAll.Caption = "关闭全部(&A)";
            this.popMenuCloseAll.Id = 61;
            this.popMenuCloseAll.Name = "popMenuCloseAll";
            this.popMenuCloseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popMenuCloseAll_ItemClick);
            // 
            // popMenuCloseOther
            // 
            this.popMenuCloseOther.Caption = "关闭其他窗口(&O)";
            this.popMenuCloseOther.Id = 62;
            this.popMenuCloseOther.Name = "popMenuCloseOther";
            this.popMenuCloseOther.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popMenuCloseOther_ItemClick);
            // 
            // barDockingMenuItem1
            // 
            this.barDockingMenuItem1.Caption = "barDockingMenuItem1";
            this.barDockingMenuItem1.Id = 64;
            this.barDockingMenuItem1.Name = "barDockingMenuItem1";
            // 
            // lblCommandStatus
            // 
            this.lblCommandStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.lblCommandStatus.Id = 68;
            this.lblCommandStatus.Name = "lblCommandStatus";
            this.lblCommandStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // lblCalendar
            // 
            this.lblCalendar.Caption = "2013-10-01 0:00:00";
            this.lblCalendar.Id = 69;
            this.lblCalendar.Name = "lblCalendar";
            this.lblCalendar.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // lblCompanyUser
            // 
            this.lblCompanyUser.Caption = "当前用户：";
            this.lblCompanyUser.Id = 70;
            this.lblCompanyUser.Name = "lblCompanyUser";
            this.lblCompanyUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "帮助";
            this.btnHelp.Id = 71;
            this.btnHelp.ImageIndex = 18;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            // 
            // btnFrmBarcodeReaderScan
            // 
            this.btnFrmBarcodeReaderScan.Caption = "有线巴枪扫描";
            this.btnFrmBarcodeReaderScan.Description = "巴枪扫描";
            this.btnFrmBarcodeReaderScan.Enabled = false;
            this.btnFrmBarcodeReaderScan.Id = 118;
            this.btnFrmBarcodeReaderScan.LargeImageIndex = 48;
            this.btnFrmBarcodeReaderScan.Name = "btnFrmBarcodeReaderScan";
            this.btnFrmBarcodeReaderScan.Tag = "DRARELOR.Scan";
            this.btnFrmBarcodeReaderScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmElectronicBalanceScan
            // 
            this.btnFrmElectronicBalanceScan.Caption = "电子秤扫描";
            this.btnFrmElectronicBalanceScan.Description = "电子秤扫描";
            this.btnFrmElectronicBalanceScan.Enabled = false;
            this.btnFrmElectronicBalanceScan.Id = 119;
            this.btnFrmElectronicBalanceScan.LargeImageIndex = 49;
            this.btnFrmElectronicBalanceScan.Name = "btnFrmElectronicBalanceScan";
            this.btnFrmElectronicBalanceScan.Tag = "DRARELOR.Scan";
            this.btnFrmElectronicBalanceScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmPortOption
            // 
            this.btnFrmPortOption.Caption = "串口配置";
            this.btnFrmPortOption.Description = "串口配置";
            this.btnFrmPortOption.Id = 120;
            this.btnFrmPortOption.LargeImageIndex = 50;
            this.btnFrmPortOption.Name = "btnFrmPortOption";
            this.btnFrmPortOption.Tag = "DRARELOR.Scan";
            this.btnFrmPortOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmSiteFeeScan
            // 
            this.btnFrmSiteFeeScan.Caption = "网点收费扫描";
            this.btnFrmSiteFeeScan.Enabled = false;
            this.btnFrmSiteFeeScan.Id = 146;
            this.btnFrmSiteFeeScan.LargeImageIndex = 70;
            this.btnFrmSiteFeeScan.Name = "btnFrmSiteFeeScan";
            this.btnFrmSiteFeeScan.Tag = "DRARELOR.Scan";
            this.btnFrmSiteFeeScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmReceiptEntry
            // 
            this.btnFrmReceiptEntry.Caption = "签收录入";
            this.btnFrmReceiptEntry.Enabled = false;
            this.btnFrmReceiptEntry.Id = 147;
            this.btnFrmReceiptEntry.LargeImageIndex = 71;
            this.btnFrmReceiptEntry.Name = "btnFrmReceiptEntry";
            this.btnFrmReceiptEntry.Tag = "DRARELOR.ReceiptEntry";
            this.btnFrmReceiptEntry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmReceiptImage
            // 
            this.btnFrmReceiptImage.Caption = "图片签收";
            this.btnFrmReceiptImage.Enabled = false;
            this.btnFrmReceiptImage.Id = 149;
            this.btnFrmReceiptImage.LargeImageIndex = 73;
            this.btnFrmReceiptImage.Name = "btnFrmReceiptImage";
            this.btnFrmReceiptImage.Tag = "DRARELOR.ReceiptEntry";
            this.btnFrmReceiptImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmDT900Transmit
            // 
            this.btnFrmDT900Transmit.Caption = "无线巴枪扫描";
            this.btnFrmDT900Transmit.Enabled = false;
            this.btnFrmDT900Transmit.Id = 171;
            this.btnFrmDT900Transmit.LargeImageIndex = 81;
            this.btnFrmDT900Transmit.Name = "btnFrmDT900Transmit";
            this.btnFrmDT900Transmit.Tag = "DRARELOR.Scan";
            this.btnFrmDT900Transmit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmSynchronous
            // 
            this.btnFrmSynchronous.Caption = "基础数据同步";
            this.btnFrmSynchronous.Id = 183;
            this.btnFrmSynchronous.LargeImageIndex = 83;
            this.btnFrmSynchronous.Name = "btnFrmSynchronous";
            this.btnFrmSynchronous.Tag = "DRARELOR.JaltaRa";
            this.btnFrmSynchronous.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmScanRecords
            // 
            this.btnFrmScanRecords.Caption = "本地扫描记录";
            this.btnFrmScanRecords.Id = 200;
            this.btnFrmScanRecords.LargeImageIndex = 117;
            this.btnFrmScanRecords.Name = "btnFrmScanRecords";
            this.btnFrmScanRecords.Tag = "DRARELOR.Scan";
            this.btnFrmScanRecords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnFrmReturnScan
            // 
            this.btnFrmReturnScan.Caption = "退件扫描";
            this.btnFrmReturnScan.Enabled = false;
            this.btnFrmReturnScan.Id = 219;
            this.btnFrmReturnScan.LargeImageIndex = 23;
            this.btnFrmReturnScan.Name = "btnFrmReturnScan";
            this.btnFrmReturnScan.Tag = "DRARELOR.Scan";
            this.btnFrmReturnScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Caption = "检测更新";
            this.btnCheckUpdate.Id = 239;
            this.btnCheckUpdate.LargeImageIndex = 134;
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckUpdate_ItemClick);
            // 
            // btnFrmHaseeBalanceScan
            // 
            this.btnFrmHaseeBalanceScan.Caption = "神州到件称重";
            this.btnFrmHaseeBalanceScan.Description = "神州到件称重";
            this.btnFrmHaseeBalanceScan.Enabled = false;
            this.btnFrmHaseeBalanceScan.Id = 258;
            this.btnFrmHaseeBalanceScan.LargeImageIndex = 148;
            this.btnFrmHaseeBalanceScan.Name = "btnFrmHaseeBalanceScan";
            this.btnFrmHaseeBalanceScan.Tag = "DRARELOR.Scan";
            this.btnFrmHaseeBalanceScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmHaseeBalanceScan_ItemClick);
            // 
            // btnFrmHaseeRecWeighScan
            // 
            this.btnFrmHaseeRecWeighScan.Caption = "神州收件称重";
            this.btnFrmHaseeRecWeighScan.Description = "神州收件称重";
            this.btnFrmHaseeRecWeighScan.Enabled = false;
            this.btnFrmHaseeRecWeighScan.Id = 262;
            this.btnFrmHaseeRecWeighScan.LargeImageIndex = 152;
            this.btnFrmHaseeRecWeighScan.Name = "btnFrmHaseeRecWeighScan";
            this.btnFrmHaseeRecWeighScan.Tag = "DRARELOR.Scan";
            this.btnFrmHaseeRecWeighScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmHaseeRecWeighScan_ItemClick);
            // 
            // btnFrmEnterBill
            // 
            this.btnFrmEnterBill.Caption = "网点录单";
            this.btnFrmEnterBill.Description = "网点录单";
            this.btnFrmEnterBill.Enabled = false;
            this.btnFrmEnterBill.Id = 289;
            this.btnFrmEnterBill.LargeImageIndex = 61;
            this.btnFrmEnterBill.Name = "btnFrmEnterBill";
            this.btnFrmEnterBill.Tag = "DRARELOR.WayBill";
            this.btnFrmEnterBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmEnterBill_ItemClick);
            // 
            // btnFrmEnterImageBill
            // 
            this.btnFrmEnterImageBill.Caption = "看图录单";
            this.btnFrmEnterImageBill.Description = "看图录单";
            this.btnFrmEnterImageBill.Enabled = false;
            this.btnFrmEnterImageBill.Id = 290;
            this.btnFrmEnterImageBill.LargeImageIndex = 60;
            this.btnFrmEnterImageBill.Name = "btnFrmEnterImageBill";
            this.btnFrmEnterImageBill.Tag = "DRARELOR.WayBill";
            this.btnFrmEnterImageBill.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnFrmEnterImageBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmEnterImageBill_ItemClick);
            // 
            // btnFrmBillPrint
            // 
            this.btnFrmBillPrint.Caption = "运单打印";
            this.btnFrmBillPrint.Description = "运单打印";
            this.btnFrmBillPrint.Enabled = false;
            this.btnFrmBillPrint.Id = 291;
            this.btnFrmBillPrint.LargeImageIndex = 66;
            this.btnFrmBillPrint.Name = "btnFrmBillPrint";
            this.btnFrmBillPrint.Tag = "DRARELOR.BillPrint";
            this.btnFrmBillPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnFrmBillPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmBillPrint_ItemClick);
            // 
            // btnFrmBillPicture
            // 
            this.btnFrmBillPicture.Caption = "图片上传";
            this.btnFrmBillPicture.Description = "图片上传";
            this.btnFrmBillPicture.Enabled = false;
            this.btnFrmBillPicture.Id = 292;
            this.btnFrmBillPicture.LargeImageIndex = 75;
            this.btnFrmBillPicture.Name = "btnFrmBillPicture";
            this.btnFrmBillPicture.Tag = "DRARELOR.WayBill";
            this.btnFrmBillPicture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadMdiForm_ItemClick);
            // 
            // btnBigGoods
            // 
            this.btnBigGoods.Caption = "大货录单";
            this.btnBigGoods.Description = "大货录单";
            this.btnBigGoods.Enabled = false;
            this.btnBigGoods.Id = 293;
            this.btnBigGoods.LargeImageIndex = 89;
            this.btnBigGoods.Name = "btnBigGoods";
            this.btnBigGoods.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBigGoods_ItemClick);
            // 
            // btnScanner
            // 
            this.btnScanner.Caption = "滚筒参数设置";
            this.btnScanner.Id = 294;
            this.btnScanner.LargeImageIndex = 7;
            this.btnScanner.Name = "btnScanner";
            this.btnScanner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanner_ItemClick);
            // 
            // btnFrmCheck
            // 
            this.btnFrmCheck.Caption = "检测";
            this.btnFrmCheck.Description = "检测";
            this.btnFrmCheck.Id = 294;
            this.btnFrmCheck.LargeImageIndex = 32;
            this.btnFrmCheck.Name = "btnFrmCheck";
            this.btnFrmCheck.Tag = "DRARELOR.Scan";
            this.btnFrmCheck.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnFrmCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmCheck_ItemClick);
            // 
            // btnFrmNotice
            // 
            this.btnFrmNotice.Caption = "使用须知";
            this.btnFrmNotice.Description = "使用须知";
            this.btnFrmNotice.Id = 298;
            this.btnFrmNotice.LargeImageIndex = 8;
            this.btnFrmNotice.Name = "btnFrmNotice";
            this.btnFrmNotice.Tag = "DRARELOR.Scan";
            this.btnFrmNotice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFrmNotice_ItemClick);
            // 
            // btFrmHandleConfiguration
            // 
            this.btFrmHandleConfiguration.Caption = "句柄配置";
            this.btFrmHandleConfiguration.Enabled = false;
            this.btFrmHandleConfiguration.Id = 300;
            this.btFrmHandleConfiguration.LargeImageIndex = 37;
            this.btFrmHandleConfiguration.Name = "btFrmHandleConfiguration";
            this.btFrmHandleConfiguration.Tag = "DRARELOR.Scan";
            this.btFrmHandleConfiguration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btAuthorizationExcel
            // 
            this.btAuthorizationExcel.Caption = "Sn模板导入";
            this.btAuthorizationExcel.Enabled = false;
            this.btAuthorizationExcel.Id = 302;
            this.btAuthorizationExcel.LargeImageIndex = 94;
            this.btAuthorizationExcel.Name = "btAuthorizationExcel";
            this.btAuthorizationExcel.Tag = "DRARELOR.Scan";
            this.btAuthorizationExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btAuthorizationExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAuthorizationExcel_ItemClick);
            // 
            // btFrmAuthorizationConfig
            // 
            this.btFrmAuthorizationConfig.Caption = "授权配置";
            this.btFrmAuthorizationConfig.Enabled = false;
            this.btFrmAuthorizationConfig.Id = 303;
            this.btFrmAuthorizationConfig.LargeImageIndex = 37;
            this.btFrmAuthorizationConfig.Name = "btFrmAuthorizationConfig";
            this.btFrmAuthorizationConfig.Tag = "DRARELOR.Scan";
            this.btFrmAuthorizationConfig.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btFrmAuthorizationConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btFrmAuthorizationConfig_ItemClick);
            // 
            // btFrmPLCScoketConfig
            // 
            this.btFrmPLCScoketConfig.Caption = "一分四配置";
            this.btFrmPLCScoketConfig.Id = 305;
            this.btFrmPLCScoketConfig.LargeImageIndex = 37;
            this.btFrmPLCScoketConfig.Name = "btFrmPLCScoketConfig";
            this.btFrmPLCScoketConfig.Tag = "DRARELOR.Scan";
            this.btFrmPLCScoketConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btFrmPLCScoketConfig_ItemClick);
            // 
            // lbSn
            // 
            this.lbSn.Caption = "SN号:";
            this.lbSn.Id = 306;
            this.lbSn.Name = "lbSn";
            this.lbSn.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // txtSn
            // 
            this.txtSn.Edit = this.repositoryItemTextEdit2;
            this.txtSn.Id = 307;
            this.txtSn.Name = "txtSn";
            this.txtSn.Width = 100;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(213)))));
            this.repositoryItemTextEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.ReadOnly = true;
            // 
            // btFrmBarCodeConfig
            // 
            this.btFrmBarCodeConfig.Caption = "扫描软件配置";
            this.btFrmBarCodeConfig.Id = 308;
            this.btFrmBarCodeConfig.LargeImageIndex = 37;
            this.btFrmBarCodeConfig.Name = "btFrmBarCodeConfig";
            this.btFrmBarCodeConfig.Tag = "DRARELOR.Scan";
            this.btFrmBarCodeConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btFrmBarCodeConfig_ItemClick);
            // 
            // cyvavik_scan
            // 
            this.cyvavik_scan.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.cyvavik_package_scan});
            this.cyvavik_scan.Name = "cyvavik_scan";
            this.cyvavik_scan.Text = "扫描签收";
            // 
            // cyvavik_package_scan
            // 
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmHaseeBalanceScan);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmHaseeRecWeighScan);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmElectronicBalanceScan);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmSiteFeeScan);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmBarcodeReaderScan);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmDT900Transmit);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmReturnScan);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmScanRecords);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmPortOption);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnScanner);
            this.cyvavik_package_scan.ItemLinks.Add(this.btnFrmCheck);
            this.cyvavik_package_scan.ItemLinks.Add(this.btFrmHandleConfiguration);
            this.cyvavik_package_scan.ItemLinks.Add(this.btAuthorizationExcel);
            this.cyvavik_package_scan.ItemLinks.Add(this.btFrmAuthorizationConfig);
            this.cyvavik_package_scan.ItemLinks.Add(this.btFrmPLCScoketConfig);
            this.cyvavik_package_scan.ItemLinks.Add(this.btFrmBarCodeConfig);
            this.cyvavik_package_scan.Name = "cyvavik_package_scan";
            this.cyvavik_package_scan.Text = "快件扫描";
            // 
            // cyvavik_biz
            // 
            this.cyvavik_biz.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.cyvavik_syslogin});
            this.cyvavik_biz.Name = "cyvavik_biz";
            this.cyvavik_biz.Text = "运单管理";
            // 
            // cyvavik_syslogin
            // 
            this.cyvavik_syslogin.ItemLinks.Add(this.btnFrmEnterBill);
            this.cyvavik_syslogin.ItemLinks.Add(this.btnFrmEnterImageBill);
            this.cyvavik_syslogin.ItemLinks.Add(this.btnFrmBillPrint);
            this.cyvavik_syslogin.ItemLinks.Add(this.btnFrmBillPicture);
            this.cyvavik_syslogin.ItemLinks.Add(this.btnBigGoods);
            this.cyvavik_syslogin.Name = "cyvavik_syslogin";
            this.cyvavik_syslogin.Text = "运单管理";
            // 
            // cyvavik_base_data
            // 
            this.cyvavik_base_data.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.cyvavik_common_data});
            this.cyvavik_base_data.Name = "cyvavik_base_data";
            this.cyvavik_base_data.Text = "系统管理";
            // 
            // cyvavik_common_data
            // 
            this.cyvavik_common_data.ItemLinks.Add(this.btnFrmSynchronous);
            this.cyvavik_common_data.ItemLinks.Add(this.btnCheckUpdate);
            this.cyvavik_common_data.ItemLinks.Add(this.btnExit);
            this.cyvavik_common_data.Name = "cyvavik_common_data";
            this.cyvavik_common_data.Text = "系统管理";
            // 
            // cyvavik_help
            // 
            this.cyvavik_help.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.cyvavik_notice});
            this.cyvavik_help.Name = "cyvavik_help";
            this.cyvavik_help.Text = "扫描帮助";
            // 
            // cyvavik_notice
            // 
            this.cyvavik_notice.ItemLinks.Add(this.btnFrmNotice);
            this.cyvavik_notice.Name = "cyvavik_notice";
            this.cyvavik_notice.Text = "扫描帮助";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.lblCommandStatus);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblCompanyUser);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblCalendar);
            this.ribbonStatusBar1.ItemLinks.Add(this.lbSn);
            this.ribbonStatusBar1.ItemLinks.Add(this.txtSn);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 556);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1261, 31);
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.popMenuCloseCurrent);
            this.popupMenu1.ItemLinks.Add(this.popMenuCloseAll);
            this.popupMenu1.ItemLinks.Add(this.popMenuCloseOther);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2007 Blue";
            // 
            // dockManager1
            // 
            this.dockManager1.DockingOptions.ShowCaptionImage = true;
            this.dockManager1.Form = this;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.xtraTabbedMdiManager1.Appearance.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 11F);
            this.xtraTabbedMdiManager1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 11F);
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Tahoma", 11F);
            this.xtraTabbedMdiManager1.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Tahoma", 11F);
            this.xtraTabbedMdiManager1.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.PageClient.Font = new System.Drawing.Font("Tahoma", 11F);
            this.xtraTabbedMdiManager1.AppearancePage.PageClient.Options.UseFont = true;
            this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabbedMdiManager1.MdiParent = this;
            this.xtraTabbedMdiManager1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtraTabbedMdiManager1_MouseDown);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "");
            this.imageList2.Images.SetKeyName(10, "");
            this.imageList2.Images.SetKeyName(11, "");
            this.imageList2.Images.SetKeyName(12, "");
            this.imageList2.Images.SetKeyName(13, "");
            this.imageList2.Images.SetKeyName(14, "");
            this.imageList2.Images.SetKeyName(15, "");
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "退出系统";
            this.barButtonItem15.Id = 56;
            this.barButtonItem15.LargeImageIndex = 23;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // timerMessage
            // 
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // timerAfterSynchronous
            // 
            this.timerAfterSynchronous.Interval = 1000;
            this.timerAfterSynchronous.Tick += new System.EventHandler(this.timerAfterSynchronous_Tick);
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // FrmRibbonMain
            // 
            this.AllowMdiBar = true;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 587);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmRibbonMain";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "中通扫描录单系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRibbonMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRibbonMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmRibbonMain_Load);
            this.Shown += new System.EventHandler(this.FrmRibbonMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container that Dispose releases; every component created with it in InitializeComponent
        /// is disposed along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.BarButtonItem barItemExit;
        private DevExpress.XtraBars.BarEditItem progressBar;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarButtonItem btnRelogin;
        private DevExpress.XtraBars.BarButtonItem popMenuCloseCurrent;
        private DevExpress.XtraBars.BarButtonItem popMenuCloseAll;
        private DevExpress.XtraBars.BarButtonItem popMenuCloseOther;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup cyvavik_syslogin;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.BarDockingMenuItem barDockingMenuItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarStaticItem lblCommandStatus;
        private DevExpress.XtraBars.BarStaticItem lblCalendar;
        private DevExpress.XtraBars.BarStaticItem lblCompanyUser;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPage cyvavik_biz;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        /// <summary>
        /// Enabled by InitForm when online; its own tick stops it when it opens FrmLoadData or
        /// finds the session offline.
        /// </summary>
        private System.Windows.Forms.Timer timerMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarButtonItem btnFrmBarcodeReaderScan;
        private DevExpress.XtraBars.BarButtonItem btnFrmElectronicBalanceScan;
        private DevExpress.XtraBars.BarButtonItem btnFrmPortOption;
        private DevExpress.XtraBars.Ribbon.RibbonPage cyvavik_scan;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup cyvavik_package_scan;
        private DevExpress.XtraBars.Ribbon.RibbonPage cyvavik_base_data;
        private DevExpress.XtraBars.BarButtonItem btnFrmSiteFeeScan;
        private DevExpress.XtraBars.BarButtonItem btnFrmReceiptEntry;
        private DevExpress.XtraBars.BarButtonItem btnFrmReceiptImage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup cyvavik_common_data;
        private DevExpress.XtraBars.BarButtonItem btnFrmDT900Transmit;
        /// <summary>
        /// Started by InitForm when offline or by timerMessage after a sync; it stops itself once
        /// Synchronized is true.
        /// </summary>
        private System.Windows.Forms.Timer timerAfterSynchronous;
        private DevExpress.XtraBars.BarButtonItem btnFrmSynchronous;
        private DevExpress.XtraBars.BarButtonItem btnFrmScanRecords;
        private DevExpress.XtraBars.BarButtonItem btnFrmReturnScan;
        private DevExpress.XtraBars.BarButtonItem btnCheckUpdate;
        private DevExpress.XtraBars.BarButtonItem btnFrmHaseeBalanceScan;
        private DevExpress.XtraBars.BarButtonItem btnFrmHaseeRecWeighScan;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem btnFrmEnterBill;
        private DevExpress.XtraBars.BarButtonItem btnFrmEnterImageBill;
        private DevExpress.XtraBars.BarButtonItem btnFrmBillPrint;
        private DevExpress.XtraBars.BarButtonItem btnFrmBillPicture;
        private DevExpress.XtraBars.BarButtonItem btnBigGoods;
        private DevExpress.XtraBars.BarButtonItem btnScanner;
        private DevExpress.XtraBars.BarButtonItem btnFrmCheck;
        private DevExpress.XtraBars.BarButtonItem btnFrmNotice;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.Ribbon.RibbonPage cyvavik_help;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup cyvavik_notice;
        private DevExpress.XtraBars.BarButtonItem btFrmHandleConfiguration;
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can reach the tabbed MDI
        /// manager.
        /// </summary>
        public DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private DevExpress.XtraBars.BarButtonItem btAuthorizationExcel;
        private DevExpress.XtraBars.BarButtonItem btFrmAuthorizationConfig;
        private DevExpress.XtraBars.BarButtonItem btFrmPLCScoketConfig;
        private DevExpress.XtraBars.BarStaticItem lbSn;
        /// <summary>
        /// Read-only status bar field that DeviceAuthorization fills with the reported device SN.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem txtSn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem btFrmBarCodeConfig;
    }
}
