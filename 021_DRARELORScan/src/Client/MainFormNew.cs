/*
 * Main window of the scan client. On load it forces a login dialog, checks and restores the local
 * database, syncs server dictionaries and rule patterns, and builds the menu UI; it then starts
 * four periodic timers and several background services. The timers refresh the status bars,
 * re-sync base data, sound a long-idle alarm and report the scan backlog over the WebSocket
 * service, reading shared GlobalCfg and Setting state. Whatever form sits in tab page 1 feeds
 * export, backlog and close-time checks. The form has no border, so it moves itself through a
 * Win32 caption message and resizes itself with its own mouse handlers.
 */
using NewLife;
using DRARELOR.Scan.ClientData.Services.Subscribe;
using NewLife.IO;
using NewLife.Log;
using NewLife.Model;
using NewLife.Xml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
#region
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using CxFlatUI;
using Newtonsoft.Json;
using DRARELOR.Scan.Client.Auth;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.ScanForm.Widget;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;
#endregion

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 实现IDeviceHandler接口的主界面窗口
    /// </summary>
    public class MainFormNew : Form, IDeviceHandler
    {
        private IServiceProvider ServiceProvider;

        /// <summary>
        /// 菜单容器
        /// </summary>
        internal CxFlatTabControl MenuTabControl;

        /// <summary>
        /// 菜单导航
        /// </summary>
        internal UcNaviBarPro NaviBarPro;

        /// <summary>
        /// 底部状态条
        /// </summary>
        internal UcBottomBar BottomBar;

        /// <summary>
        /// These services are assigned from outside after construction and must be set before the
        /// form loads. MainForm_Load dereferences User, Basic, Scan and DeviceService without null
        /// checks.
        /// </summary>
        public Services.IServiceFactory Factory { get; set; }
        public ICommonService CommonService { get; set; }
        public ICommonCheckService CommonCheckService { get; set; }
        public IUserService User { get; set; }
        public IBasicDataService Basic { get; set; }
        public IScanService Scan { get; set; }
        public IDeviceService DeviceService { get; set; }
        /// <summary>
        /// dll服务类
        /// </summary>
        public IDeviceManager DeviceManager { get; set; }
        /// <summary>
        /// Created in the constructor with a back-reference to this form. Load later hands it the
        /// MainUIUtil, and it raises ConfigChangeChanged, which drives RefreshDevice.
        /// </summary>
        public MainFormNewService mainFormNewService { get; set; }

        /// <summary>
        /// 长时间登录报警时间 4 小时
        /// </summary>
        private static int WarnHour = 4;

        /// <summary>
        /// Win32 message and hit-test values that ucStatusBar1_MouseDown sends to make Windows
        /// treat a press on the status bar as a press on a title bar.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 2;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Runs once per process before the first MainFormNew exists. Its settings are process-wide
        /// and affect every ServicePointManager-based HTTP call, not just calls made from this
        /// form.
        /// </summary>
        static MainFormNew()
        {
            // Raises the per-host concurrent connection cap to 1024 so parallel uploads and
            // downloads are not queued behind the framework's small default.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
            // Explicitly enables TLS 1.0, 1.1 and 1.2 for outgoing HTTPS connections.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        #region 定时器
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, because no
        /// SynchronizingObject is set. A handler that touches controls therefore has to go through
        /// Invoke, as RefreshLoginTimer_Elapsed does. None of these timers run until MainForm_Load
        /// starts them after login and the database check.
        /// </summary>
        private readonly System.Timers.Timer refreshLoginTimer = new System.Timers.Timer(2000);//2秒
        private readonly System.Timers.Timer basicDataTimer = new System.Timers.Timer(1800000);//30分钟
        private readonly System.Timers.Timer longLoginTimer = new System.Timers.Timer(12000);//12秒
        private readonly System.Timers.Timer overstockTimer = new System.Timers.Timer(60000);//1分钟
        #endregion

        /// <summary>
        /// Only wires events here. Timers are started later in MainForm_Load, so nothing fires
        /// while the login dialog is open or if login is abandoned.
        /// </summary>
        public MainFormNew()
        {
            InitializeComponent();

            // Internal aliases so MainFormNewService and other helpers can reach the designer
            // controls.
            MenuTabControl = tbc;
            NaviBarPro = ucNaviBarPro1;
            BottomBar = ucBottom;//底部状态条
            ServiceProvider = ObjectContainer.Current.BuildServiceProvider();
            mainFormNewService = new MainFormNewService(this);
            // Config changes reported by the service redraw the device QR code and bottom-bar info
            // on the UI thread.
            mainFormNewService.ConfigChangeChanged += RefreshDevice;
            //定时器
            refreshLoginTimer.Elapsed += RefreshLoginTimer_Elapsed;
            basicDataTimer.Elapsed += BasicDataTimer_Elapsed;
            longLoginTimer.Elapsed += LongLoginTimer_Elapsed; ;
            overstockTimer.Elapsed += OverstockTimer_Elapsed;
            // The same three mouse handlers are also attached to tbc and ucBottom in
            // InitializeComponent. Presses and moves over those children feed the same
            // isMouseDown/direction state.
            this.MouseMove += Mainform_MouseMove;
            this.MouseDown += Mainform_MouseDown;
            this.MouseUp += Mainform_MouseUp;
        }



        /// <summary>
        /// 主窗体加载
        /// 如果没有打开菜单则查询历史菜单
        /// 如果历史菜单也没有则打开默认菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The same Setting instance is mutated and saved twice: once with the user fields
            // below, and possibly again from the background task when OldBarCodeSwitch is reset.
            var set = XmlConfig<Setting>.Current;
            var user = User.Current;
            // ShowDialog blocks until the login form closes. User.Current is then re-read, and if
            // it is still null the form closes before any timer or service is started.
            if (user == null)
            {
                var frmLogin = new FrmNewLogin(mainFormNewService)
                {
                    Factory = this.Factory,
                    User = this.User,
                    DBServer = this.Basic,
                    Device = this.DeviceService,
                    CommonService = this.CommonService
                };
                frmLogin.ShowDialog(this);
            }
            user = User.Current;
            if (user == null)
            {
                this.Close();
                return;
            }
            // Runs one status refresh synchronously on the UI thread with null arguments, so the
            // bars show data before the 2-second timer first fires.
            ScanFormHistoryService.LoadFeature(Basic);
            RefreshLoginTimer_Elapsed(null, null);
            //底部增加布局
            tbc.Height = tbc.Height - (ucBottom.Height + 4);
            //检查服务器时间与本机误差
            mainFormNewService.ServerTimeValidation();
            //检查硬盘是否大于90%
            mainFormNewService.HardDiskCheck();
            // The fast-scan HTTP timeout from local settings is pushed into GlobalCfg before any
            // scanning service starts.
            GlobalCfg.SetFastScanHttpTimeout(set.FastScanHttpTimeout);
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // Item1 is a timing figure from the check/restore step and Item2 says which operation
            // ran. When nothing ran (None), the figure comes from GetReadyDataSetRuntime instead.
            // Example: Item1 = 3000 with None and a ready-set runtime of 15000 gives warnTime
            // 15000 > 12000, so FrmWarning is shown modally. Item1 = 3000 with any other operation
            // skips the block.
            Tuple<int, DatabaseOpertionEnum> ReturnTuple = mainFormNewService.CheckAndRestoreDataBase();
            if (ReturnTuple.Item1 > 12000 || ReturnTuple.Item2 == DatabaseOpertionEnum.None)
            {
                int warnTime = ReturnTuple.Item1;
                if (ReturnTuple.Item2 == DatabaseOpertionEnum.None)
                {
                    warnTime = mainFormNewService.GetReadyDataSetRuntime();
                }
                if (warnTime > 12000)
                {
                    MonitorStatusModel monitorStatusModel = new MonitorStatusModel();
                    monitorStatusModel.Updelytime = ScanDBService.Cost_MS;
                    XTrace.WriteLine($"刷新耗时 {warnTime}");
                    new FrmWarning().ShowDialog();
                }
            }
            stopwatch.Stop();
            // Scan, disk-backup and the four form timers start only after the database check has
            // finished, so they never run against a database that is still being restored.
            Scan.StartTimer();
            var stat = Setting2.Current;
            BackUpDiskService.Instance().StartTimer();
            refreshLoginTimer.Start();
            basicDataTimer.Start();
            longLoginTimer.Start();
            overstockTimer.Start();
            // If no version string is configured, the label-QR version from GlobalCfg is used.
            // This is what the status bar shows as 版本.
            if (NewLife.StringHelper.IsNullOrEmpty(GlobalCfg.SoftVersion))
            {
                GlobalCfg.SetSoftVersion(GlobalCfg.get_QRCodeFromLabel_Version);
            }
            // The logged-in user's region, site and user codes are saved to the local settings
            // file on every successful start.
            set.ProvinceID = user.ProvinceID;
            set.CityID = user.CityID;
            set.SiteCode = user.SiteCode;
            set.UserCode = user.UserCode;
            set.SiteID = user.SiteID;
            set.Save();
            // Caps the maximum size at the current screen's working area before maximizing, so the
            // borderless window does not cover the taskbar.
            this.MaximumSize = new System.Drawing.Size(Screen.FromControl(this).WorkingArea.Width, Screen.FromControl(this).WorkingArea.Height);
            this.WindowState = FormWindowState.Maximized;
            NaviBarPro.Set(User);
            // The two toggle handlers persist the nav-bar state: ShowToolBar 0 means the side bar
            // was collapsed and 1 means expanded. The check after LoadMoudleUI restores the
            // collapsed state at startup.
            NaviBarPro.ShowExpand += (s, args) =>
            {
                MenuSetting ms = MenuSetting.Current;
                ms.ShowToolBar = 0;
                ms.Save();
                ucStatusBar1.ShowNavButton();
            };
            ucStatusBar1.ShowMenu += (s, args) =>
            {
                MenuSetting ms = MenuSetting.Current;
                ms.ShowToolBar = 1;
                ms.Save();
                NaviBarPro.ShowProc();
            };
            MainUIUtil mainUI = new MainUIUtil(this, MenuTabControl);
            mainFormNewService.MainUI = mainUI;
            mainFormNewService.LoadMoudleUI();
            MenuSetting menuSetting = MenuSetting.Current;
            if (menuSetting.ShowToolBar == 0 && menuSetting.MenuAttribute.IsNotNull())
            {
                NaviBarPro.HiddenProc();
            }

            // The slower startup work runs off the UI thread. Only RefreshDevice and the close
            // call marshal back through Invoke; the other calls here are made from the pool
            // thread.
            Task.Run(() =>
            {
                try
                {
                    try
                    {
                        // LoadAfterLogin throws when required server data is missing. The catch
                        // turns that into a message box asking for a database backup and a
                        // reinstall, then closes the form on the UI thread.
                        LoadAfterLogin();
                        // 功能选项卡 处理 加载历史菜单或者默认菜单
                        mainFormNewService.OpendHistoryMenu();
                        //加载首页图
                        showHomePage();
                        RefreshDevice();
                        //初始化底部状态条
                        ucBottom.InitToolBarStatus(Factory);
                        SubscribeCommandService.Instance()?.Init();
                    }
                    catch (Exception x)
                    {
                        var msg = x.Message + ",请导出备份数据库文件后重新安装客户端";
                        XTrace.WriteException(new Exception(msg));
                        MessageBox.Show(msg, "参数错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Invoke(new Action(() => this.Close()));
                    }
                    // The old barcode switch is turned off and saved as soon as any configured
                    // plugin has an ID other than BARCODE2019ID. The device library is started
                    // only if the switch is still 1 and QRCodeFromLabel.dll exists.
                    if (set.OldBarCodeSwitch == 1)
                    {
                        if (PluginManagerTools.GetCfgData().Where(d => d.ID != PluginManagerTools.BARCODE2019ID).Any())
                        {
                            set.OldBarCodeSwitch = 0;
                            set.Save();
                        }
                    }
                    //插件开关需要和动态库初始化
                    if (set.OldBarCodeSwitch == 1 && File.Exists(PathHelper.GetFullPath("config\\QRCodeFromLabel\\QRCodeFromLabel.dll")))
                    {
                        StartDevice();
                    }
                }
                catch (Exception exc)
                {
                    XTrace.WriteException(exc);
                }

            });
            // A configured voice overrides the default success sound.
            var voice = stat.Voice;
            if (!string.IsNullOrEmpty(voice))
            {
                SoundAlert.SetRightSound(voice);
            }
            // The split-flow sender receives the DeviceManager right after starting, and the
            // WebSocket client starts next. Both are singletons that FormClosing and
            // OverstockTimer_Elapsed use later.
            SplitFlowSenderProvider.Instance().Start("");
            SplitFlowSenderProvider.Instance().DeviceManager = DeviceManager;
            DRARELORWebSocketClientService.Instance().Start();
            // Startup time is measured from the "StartTime" entry that DeviceService records. The
            // figure is logged only.
            DeviceService.TimeDic.TryGetValue("StartTime", out DateTime startTime);
            int startCost = (int)(DateTime.Now - startTime).TotalMilliseconds;
            XTrace.WriteLine($"启动耗时 {startCost}ms");
        }

        /// <summary>
        /// Called once from the startup task and then every 30 minutes by basicDataTimer. It fills
        /// GlobalCfg.Classes, Goods and Regex from the server, then enforces that each is present.
        /// The first missing item throws with its own message: at startup the caller closes the
        /// form, and on the timer the exception is only logged.
        /// </summary>
        private void LoadAfterLogin()
        {
            IBasicDataService service = Basic;
            BaseDataSyncService baseDataSyncService = new BaseDataSyncService();
            baseDataSyncService.SyncZBasicDictionary(service);
            // The second argument is passed through to the sync call unchanged.
            baseDataSyncService.SyncRegexTry(service, 2);
            if (GlobalCfg.Classes == null || GlobalCfg.Classes.Count == 0)
            {
                throw new Exception("业务类型未同步");
            }
            if (GlobalCfg.Goods == null || GlobalCfg.Goods.Count == 0)
            {
                throw new Exception("物品类型未同步");
            }
            DRARELORRegexVO regexVO = GlobalCfg.Regex;
            if (regexVO == null)
            {
                throw new Exception("获取不到server端配置信息");
            }
            if (regexVO.ElecBill.IsNullOrEmpty())
            {
                throw new Exception("运单规则不存在");
            }
            if (regexVO.ElecBagBill.IsNullOrEmpty())
            {
                throw new Exception("包单规则不存在");
            }
            if (regexVO.AllBillRule.IsNullOrEmpty())
            {
                throw new Exception("一单多件正则不存在");
            }
            if (regexVO.BagBill.IsNullOrEmpty())
            {
                throw new Exception("集包袋号规则不存在");
            }
            if (regexVO.GoodsPay.IsNullOrEmpty())
            {
                throw new Exception("物品类型编辑金额规则不存在");
            }
            if (regexVO.CarBillRule.IsNullOrEmpty())
            {
                throw new Exception("物品类型挂牌字母规则不存在");
            }
            XLogHelper.LogDebug("获取server端配置信息1" + regexVO.AllBillRule);
            //批量入库的一单多件正则
            if (regexVO != null)
            {
                // The one-bill-many-pieces pattern is copied into the device library's info so
                // batch intake uses the server's rule.
                DeviceManager.Info.Regex = regexVO.AllBillRule;
            }

            XTrace.WriteLine("是否加载服务器端配置信息 " + (regexVO == null ? "失败" : "成功"));
			// A positive server value for LongLoginCheckInterval replaces the static WarnHour
			// threshold used by LongLoginTimer_Elapsed. A zero, negative or empty value leaves the
			// previous threshold in place.
			var dictionaryInfoModel = DictionaryInfoService.Get("LongLoginCheckInterval");
            if (!dictionaryInfoModel.IsNullOrEmpty())
            {
                int warn = dictionaryInfoModel.ToInt();
                if (warn > 0) WarnHour = warn;
            }
        }

        /// <summary>
        /// 窗体关闭开关事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // With nobody logged in, the form closes without confirmation. Logout is given 100 ms;
            // Wait(100) only bounds how long closing blocks and does not cancel the task.
            if (User.Current == null)
            {
                //向后台发送上下线消息
                Task.Run(() => { return DeviceService.Logout(e.CloseReason.ToString()); }).Wait(100);
                this.StopDevice();
                return;
            }
            var message = "确定要退出系统？";
            BaseForm f = null;
            // Tab page 0 is the home page, so page 1's first control is taken as the open scan
            // form. Example: with Ready = 7, the prompt reads "经检查 有 7 条未上传的数据 是否继续退出系统？".
            if (MenuTabControl.TabPages.Count > 1 && MenuTabControl.TabPages[1].Controls.Count > 0)
            {
                f = (BaseForm)MenuTabControl.TabPages[1].Controls[0];
                // Cus_Closing is called before the user answers, so it runs even when the user
                // then cancels the close.
                f.Cus_Closing();
                int readyCount = f.DataService.Ready;
                if (readyCount > 0)
                {
                    message = $"经检查 有 {readyCount} 条未上传的数据 是否继续退出系统？";
                }
            }
            // On Yes, the steps run in order: scan stats if the form supports them, logout, device
            // library stop, WebSocket dispose, and finally saving ScanFormHistoryService features.
            // On No, e.Cancel keeps the form open.
            if (MessageBox.Show(message, "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (f != null)
                {
                    if (f is IScanStatHandler h)
                    {
                        //需要统计
                        StateService.ScanFrmStat(Factory, false, h);
                    }
                }
                //向后台发送上下线消息
                Task.Run(() => { return DeviceService.Logout(e.CloseReason.ToString()); }).Wait(100);
                this.StopDevice();
                //关闭长连接
                DRARELORWebSocketClientService.Instance().Dispose();
                ScanFormHistoryService.SaveFeature();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Adds one style bit to the window-creation parameters. It takes effect when the handle is
        /// created, so changing it later needs the handle to be recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.Style |= 0x20000;
                return parms;
            }
        }

        #region 导航工具栏 mouseDone

        /// <summary>
        /// Dragging is allowed only in the Normal window state, on a single left click. Releasing
        /// mouse capture and posting a caption press hands the move loop to Windows, which moves
        /// this borderless form while the button is held.
        /// </summary>
        private void ucStatusBar1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                if (e.Clicks == 1)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        ReleaseCapture();
                        SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                    }
                }
            }
        }

        private void ucStatusBar1_Cus_Exit()
        {
            Close();
        }
        #endregion

        /// <summary>
        /// 计算登录时间<br />
        /// 2021-11-11 升级统计数据量 1.5秒 -> 2秒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshLoginTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            string msg;
            string timespan;

            var serverTime = System.GlobalCfg.GetSystemCurrentDate();
            var rTime = Math.Round(Math.Abs((serverTime - DateTime.Now).TotalSeconds), 2);
            Color cToolBar = Color.White;
            Color cBottom = Color.Black;
            var inDTime = System.GlobalCfg.GetSystemLoginDate();
            var tSpan = DateTime.Now - inDTime;
            const string DOT = "秒";
            var source = this.getSource();
            var SiteName = this.User.Current?.SiteName;
            var dvCode = this.DeviceService?.DeviceKey;
            var version = System.GlobalCfg.SoftVersion;
            var tMin = tSpan.Seconds;
            // TotalHours is used for hours so spans over a day keep counting, e.g. 26 hours shows
            // 26 instead of 2. Minutes and seconds are the within-hour parts.
            var hour = (int)tSpan.TotalHours;
            var minute = tSpan.Minutes;

            msg = $"版本：{version}   账号：{SiteName}   设备号：{dvCode}   登录时间：{DateTime.Now.ToString("yyyy-MM-dd HH:mm")}   服务器时间：{serverTime.ToString("yyyy-MM-dd HH:mm")}";
            timespan = $"服务器误差：{rTime} {DOT}";
            System.GlobalCfg.SetServerTimespan(rTime);
            if (rTime > 30)
            {
                cToolBar = Color.Red;
            }
            if (hour >= 12)
            {
                cBottom = Color.Red;
                msg += "  长时间在线，请切换多账号登录确保数据及时上传";
            }

            if (ucStatusBar1.ShowFullBar)
            {
                msg += "  " + System.GlobalCfg.UserSession.NickName;
            }

            if (ucStatusBar1.InvokeRequired)
            {
                ucStatusBar1.Invoke(new Action(() =>
                {
                    ucStatusBar1.SetLabel1Text(msg, Color.White);
                    ucStatusBar1.SetTimespan(timespan, cToolBar);
                    ucBottom.SetLoginTime(string.Format("在线时长：{0:00}时{1:00}分{2:00}秒", hour, minute, tMin % 60), cBottom);
                    ucBottom.SetServer(source ?? "");
                    ucBottom.SetServerTime(serverTime);
                    ucStatusBar1.SetDeviceSn(dvCode);
                    ucStatusBar1.SetServerTime(serverTime);
                }));
                return;
            }

            ucStatusBar1.SetLabel1Text(msg, Color.White);
            ucStatusBar1.SetTimespan(timespan, cToolBar);
            ucBottom.SetLoginTime(string.Format("在线时长：{0:00}时{1:00}分{2:00}秒", hour, minute, tMin % 60), cBottom);
            ucBottom.SetServer(source ?? "");
            ucBottom.SetServerTime(serverTime);
            ucStatusBar1.SetDeviceSn(dvCode);
            ucStatusBar1.SetServerTime(serverTime);
        }

        /// <summary>
        /// Returns the current client's Source for the bottom bar, or "" when there is no factory
        /// or GetClient throws. The exception is logged rather than propagated, so the status timer
        /// keeps running.
        /// </summary>
        private string getSource()
        {
            try
            {
                var ing = this.Factory;
                if (ing == null) return "";
                var server = ing.GetClient();
                return server.Source;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        /// <summary>
        /// 刷新基础数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasicDataTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                LoadAfterLogin();
            }
            catch (Exception ex
                )
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Runs every 12 seconds and compares now with the last scan time, falling back to the
        /// login time. Dates before the year 2000 count as unset; with no login time it does
        /// nothing. Example: threshold 4, last scan at 09:00, now 13:30 gives 4.5 h &gt; 4.
        /// SetCanLoginLong(true) is called and the sound plays again on every tick until a new scan
        /// or login time brings the span back under the threshold.
        /// </summary>
        private void LongLoginTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var now = DateTime.Now;
            var warn = WarnHour > 0 ? WarnHour : 4; ;
            try
            {
                //上次登录时间
                var userLoginTime = GlobalCfg.UserLoginTime;
                if (userLoginTime.Year < 2000) return;
                //上次扫描时间
                var lastScanTime = GlobalCfg.LastScanTime;
                if (lastScanTime.Year < 2000)
                {
                    //若果上次扫描时间为空,则取上次登录时间
                    lastScanTime = userLoginTime;
                }

                //时间差
                var tspan = now - lastScanTime;
                GlobalCfg.SetCanLoginLong(tspan.TotalHours > warn);

                if (tspan.TotalHours > warn)
                {
                    SoundAlert.PlayWAV(PathHelper.GetFullPath("sound/long_no_login.wav"));
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Invoke is synchronous and marshals onto the UI thread. This makes the method callable
        /// from the config-change event and from the startup task, but it requires the form's
        /// handle to exist.
        /// </summary>
        private void RefreshDevice()
        {
            base.Invoke((Action)RefreshDeviceInfo);

            void RefreshDeviceInfo()
            {
                NaviBarPro.RefreshDeviceSnQrCode();
                BottomBar.ResetSystemInfo();
            }
        }

        /// <summary>
        /// 设备超过数量预警 判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverstockTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                Setting2 st = Setting2.Current;
                var tp = MenuTabControl.TabPages;
                if (tp.Count <= 1) return;
                if (tp[1].Controls.Count == 0) return;
                var form = tp[1].Controls[0] as IDeviceMonitor;
                if (form == null) return;//IDeviceMonitor
                DeviceMonitorScanModel data = form.GetDeviceMonitorData();
                if (data == null) return;
                int cnt = data.UnUploadCount + data.UploadFailCount;
                if (cnt == 0) return;
                int qt = st.OverstockWarnCount < 50 ? 50 : st.OverstockWarnCount;
                if (cnt < qt)
                {
                    XTrace.WriteLine($"设备积压量0{cnt}");
                    return;
                }

                // 预警积压数量
                var model = new ScanDeviceRemoteMessageVo {
                    deviceCode = DeviceService.DeviceKey,
                    msgType = RemoteMsgTypeEnum.OverStock,
                    Argument = JsonConvert.SerializeObject(data)
                };
                DRARELORWebSocketClientService.Instance().SendMessage(model);

                MonitorStatusModel monitor = new MonitorStatusModel();
                monitor.Updelytime = ScanDBService.Cost_MS;
                if (data != null)
                {
                    monitor.LinkCode = data.LinkCode;
                    monitor.Notupload = data.UnUploadCount;
                    monitor.Upload = data.UploadedCount;
                    monitor.Failed = data.UploadFailCount;
                }
                DeviceService.MonitorStatus(monitor);
                if (st.Overstock == 1)
                {
                    XTrace.WriteLine($"设备积压量3{cnt} 判断值{qt}");
                    PlaySoundTools.PlayUnsaleable();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// 首页图
        /// </summary>
        private void showHomePage()
        {
            try
            {
                var imgs = CommonService.downIMG();
                XLogHelper.LogDebug($"Length:{imgs?.Count} Strings:{imgs?.Select(d => d.imgDfsUrl).Join(",")}");
                foreach (var img in imgs)
                {
                    var url = img.imgDfsUrl;
                    var Img = Task.Run(() =>
                    {
                        return DownloadImageService.DownloadImgAsync(url);
                    }).Result;
                    if (Img == null)
                    {
                        return;
                    }

                    Invoke(new Action(() =>
                    {
                        // The picture is widened to the tab width minus 30 only when it is more
                        // than 60 pixels narrower. Example: tab 1663 and picture 1650 differ by
                        // 13, so the width is unchanged.
                        if (tabContainer.Width - pictureBox1.Width > 60)
                        {
                            pictureBox1.Width = tabContainer.Width - 30;
                        }
                        pictureBox1.Image = Img;
                        pictureBox1.Height = Img.Height;
                    }));
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

        }

        /// <summary>
        /// 导航菜单栏目点击 -- 导出按钮
        /// </summary>
        private void NaviBarPro_Cus_ExportClick()
        {
            var datas = new List<BillView>();
            //现在要将当前正在操作的数据先存到本地然后再导出操作
            var data0 = Scan.GetExportData();
            if (MenuTabControl.TabPages.Count > 1 && MenuTabControl.TabPages[1].Controls.Count > 0)
            {
                //现在不从内存中取数据了，因为内存数据是分页数据，导出出现问题
                var form = (BaseForm)MenuTabControl.TabPages[1].Controls[0];

                // Only rows whose Result is not Info are exported from the open form, ordered by Id.
                datas.AddRange(form.DataService.GetView().Where(item => item.Result != ResultKinds.Info).OrderBy(s => s.Id));
            }
            if (data0 != null)
            {
                var model = ToBillView(data0.ToList());
                if (model != null && model.Count > 0)
                {
                    datas.AddRange(model);
                }
            }
            if (!datas.Any())
            {
                MessageBox.Show("没有刷新数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var rdatas = datas.GroupBy(x => new { x.Id, x.Code, x.Kind }).ToList().Select(g => g.FirstOrDefault()).ToList();
            ExportData(rdatas);
        }

        /// <summary>
        /// ExportData always receives a non-empty list from the export click, which datas[0] relies
        /// on to get the property list. Rows are sorted by Kind, and each row's 13 values follow
        /// the 13 header columns in order.
        /// </summary>
        private void ExportData(List<BillView> datas)
        {
            var now = DateTime.Now;
            // The default file name uses the unpadded month and day, e.g. March 5 gives "3月5日
            // 扫描数据.csv".
            var filename = now.Month.ToString() + "月" + now.Day.ToString() + "日" + " ";
            var path = "";
            using (var save = new SaveFileDialog())
            {
                save.FileName = filename + "扫描数据.csv";
                save.Filter = "CSV文件|*.csv";
                save.AddExtension = true;
                if (save.ShowDialog() == DialogResult.OK)
                {
                    path = save.FileName;

                    // Encoding.Default is the system ANSI code page, so the file is written in
                    // that code page rather than UTF-8.
                    using (var csv = new ExportCsvFile(path) { Encoding = Encoding.Default })
                    {

                        var dheaders = new Dictionary<string, string>();
                        var headers = new List<string> {
                            "稽查再稽查软件录入过滤掉的重单",
                            "稽查再稽查软件录入漏扫重复的单号",
                            "运单号",
                            "称重值(kg)",
                            "扫描类型",
                            "预估重量(kg)",
                            "是否识别到二维码",
                            "物品类型",
                            "物品类型金额(元)",
                            "V认证",
                            "揽件机构级别",
                            "建议重量(kg)",
                            "扫描时间",
                        };

                        datas = datas.OrderBy(item => item.Kind).ToList();

                        var pdatas = datas[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        csv.WriteLine(headers);
                        List<object> dds = new List<object>();
                        foreach (BillView item in datas)
                        {
                            var ditems = new Dictionary<string, string> {
                                { "Filter", "" },
                                { "Repeat", "" },
                                { "Code", "" },
                                { "Weight", "" },
                                { "Kind", "" },
                                { "YsWeight", "" },
                                { "IsShl", "" },

                                { "TmpType", "" },
                                { "TmpPay", "" },
                                { "IsV", "" },
                                { "Leven", "" },
                                { "AdviceWeight", "" },
                                { "Time", "" },
                            };
                            dheaders = ditems;
                            // Only these four kinds set Filter or Repeat. Any other kind leaves
                            // both blank, and the blanks are written as empty leading fields.
                            switch (item.Kind)
                            {
                                case ScanKinds.List_scan:
                                    dheaders["Filter"] = "否";
                                    break;
                                case ScanKinds.Fgc_scan:
                                    dheaders["Filter"] = "是";
                                    break;
                                case ScanKinds.Rec_repeate_add:
                                    dheaders["Repeat"] = "是";
                                    break;
                                case ScanKinds.Rec_scan:
                                    dheaders["Repeat"] = "否";
                                    break;
                            }
                            dds = new List<object>();
                            foreach (var ditem in dheaders)
                            {
                                // The column's property is named by the key; Filter and Repeat, which BillView lacks, write their value.
                                if (ditem.Key == "Goods" || ditem.Key == "Class" || ditem.Key == "Isv")
                                {
                                    dds.Add("\t" + pdatas.Find(e => e.Name == ditem.Key).GetValue(item, null)?.ToString());
                                }
                                else if (ditem.Key == "Kind")
                                {
                                    // Kind is written as the enum's description text rather than
                                    // its numeric or name value.
                                    dds.Add(EnumHelper.GetDescription((ScanKinds)pdatas.Find(e => e.Name == ditem.Key).GetValue(item, null)));
                                }
                                else
                                {
                                    // A property missing from BillView yields null, and the
                                    // dictionary's default value is written instead. For Filter
                                    // and Repeat that default is the 是/否 set above or "".
                                    dds.Add(pdatas.Find(e => e.Name == ditem.Key)?.GetValue(item, null) ?? ditem.Value);
                                }
                            }
                            csv.WriteLine(dds);
                        }
                    }
                    // Success is judged only by whether the file exists after writing.
                    if (File.Exists(path))
                    {
                        System.Media.SystemSounds.Beep.Play();
                        MessageBox.Show("导出成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        SoundAlert.PlayWrongSound();
                        MessageBox.Show("导出失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        /// <summary>CsvFile leaves out the separators of a line's leading empty fields (the export's blank Filter and Repeat).</summary>
        private class ExportCsvFile : CsvFile
        {
            public ExportCsvFile(string file) : base(file, true) { }
            /// <summary>
            /// Example: a Rec_scan row starts with Filter "" and Repeat "否", so one separator is
            /// emitted and the base line is built from Repeat onward. A kind that sets neither gets
            /// two separators. The header line and List_scan or Fgc_scan rows have no leading empty
            /// values and pass through unchanged.
            /// </summary>
            protected override string BuildLine(IEnumerable<object> line) => new string(Separator, line.TakeWhile(v => v + "" == "").Count()) + base.BuildLine(line.SkipWhile(v => v + "" == ""));
        }

        private void ucNaviBarPro1_Cus_FeedbackClick()
        {
            DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体.FrmFeedback frmFeedback = new DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体.FrmFeedback(CommonService);
            frmFeedback.ShowDialog();
        }

        /// <summary>
        /// Goods and class names are looked up by code in GlobalCfg. A code with no match gets "".
        /// Copy then transfers the remaining fields from the stored model.
        /// </summary>
        private List<BillView> ToBillView(List<BillModel> model)
        {
            List<BillView> list = new List<BillView>();
            foreach (BillModel item in model)
            {
                string goodsName = GlobalCfg.Goods.Where(b => b.Code == item.Goods)
                .FirstOrDefault()?.Name ?? "";
                string className = GlobalCfg.Classes.Where(b => b.Code == item.Class)
                    .FirstOrDefault()?.Name ?? "";

                var view = new BillView
                {
                    GoodsName = goodsName,
                    ClassName = className
                };
                view.Copy(item);
                list.Add(view);
            }
            return list;
        }

        #region 

        void StartDevice()
        {
            DeviceManager.StartDll();
        }

        void StopDevice()
        {
            DeviceManager.StopDll();
        }

        #endregion

        /// <summary>
        /// Device connection requests are approved or rejected by
        /// MainFormNewService.DeviceValidation; its result is returned to the device library
        /// unchanged.
        /// </summary>
        public virtual bool OnDeviceConnect(ClientData.Devices.Models.InfoModel model)
        {
            return mainFormNewService.DeviceValidation(model);
        }

        #region IDeviceHandler接口实现

        #region 添加配置

        public string OnDeviceGetConfig(string Name)
        {

            // Device settings live in DeviceService under the "QRCodeFromLabel:" prefix. Example:
            // Name "Port" reads "QRCodeFromLabel:Port".
            return DeviceService.GetConfig<string>("QRCodeFromLabel:" + Name);
        }

        /// <summary>
        /// Uses the same prefixed key as OnDeviceGetConfig. Any exception is logged and reported to
        /// the device as false instead of propagating.
        /// </summary>
        public bool OnDeviceSetConfig(ClientData.Devices.Models.ConfigModel Model)
        {
            try
            {
                DeviceService.SetConfig($"QRCodeFromLabel:{Model.Name}", Model.Config);
                return true;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("OnDeviceSetConfig:" + ex));
                return false;
            }
        }
        #endregion

        #region 红绿灯
        private void signalLamp_Click(object sender, EventArgs e)
        {
            // Runs the batch file from the config folder if it exists; otherwise it shows a notice
            // and does nothing.
            var battPath = PathHelper.GetFullPath("config\\QRCodeFromLabel\\RedToggLig115200.bat");
            if (!File.Exists(battPath))
            {
                MBOX.Show("文件不存在", "提示", false);
                return;
            }
            Process.Start(battPath);
        }
        #endregion

        #endregion
        #region 窗体从右下角往左移动 

        /// <summary>
        /// Shared resize state. direction is chosen while hovering within 5 pixels of the right or
        /// bottom edge, and isMouseDown is set by any press. The pair then drives ResizeWindow on
        /// every move until release.
        /// </summary>
        bool isMouseDown = false;
        MouseDirection direction = MouseDirection.None;

        /// <summary>设定鼠标当前位置与用户界面</summary>
        private void Mainform_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown && direction != MouseDirection.None)
            {
                ResizeWindow();
            }
            else
            {

                // The bottom-right corner test comes first so a point in both edge bands gets the
                // diagonal cursor and resizes both ways.
                if (e.Location.X >= this.Width - 5 && e.Location.Y > this.Height - 5)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    direction = MouseDirection.Declining;
                }
                else if (e.Location.X >= this.Width - 5)
                {
                    this.Cursor = Cursors.SizeWE;
                    direction = MouseDirection.Herizontal;
                }
                else if (e.Location.Y >= this.Height - 5)
                {
                    this.Cursor = Cursors.SizeNS;
                    direction = MouseDirection.Vertical;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// 判断左键已经按下，如果没按下则相当于没有点击
        /// </summary>
        private void Mainform_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
        }
        /// <summary>
        /// 设定当前方向大小
        /// </summary>
        private void Mainform_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            direction = MouseDirection.None;
        }
        /// <summary>
        /// 鼠标拉伸的原理就是 重新设定窗体大小 ;
        /// </summary>
        private void ResizeWindow()
        {
            // Sizes are computed from the screen cursor position minus the form's top-left corner.
            // Example: Left 100 and cursor X 900 give Width 800. MinimumSize of 760×500 still
            // bounds the result.
            if (!isMouseDown) return;
            if (direction == MouseDirection.Declining)
            {
                Cursor = Cursors.SizeNWSE;

                Width = MousePosition.X - Left;
                Height = MousePosition.Y - Top;
            }
            else if (direction == MouseDirection.Herizontal)
            {
                Cursor = Cursors.SizeWE;
                Width = MousePosition.X - Left;
            }
            else if (direction == MouseDirection.Vertical)
            {
                Cursor = Cursors.SizeNS;
                Height = MousePosition.Y - Top;
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        #endregion

        /// <summary>
        /// Received images are forwarded to the bottom bar's video display.
        /// </summary>
        public void OnReceiveImage(ImageReceiveModel imageReceive)
        {
            ucBottom.SetVedio(imageReceive);
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private CxFlatUI.CxFlatTabControl tbc;
        private System.Windows.Forms.TabPage tabContainer;
        private UcStatusBar ucStatusBar1;
        private UcNaviBarPro ucNaviBarPro1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UcBottomBar ucBottom;
        private System.Windows.Forms.Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With FormBorderStyle None, the window has no title bar or sizing border, which is why
        /// moving and resizing are done in code. The navigation bar docks left, the status bar top,
        /// the bottom bar bottom, and tbc fills the rest; the home tab holds the picture box that
        /// showHomePage fills.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormNew));
            this.tbc = new CxFlatUI.CxFlatTabControl();
            this.tabContainer = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ucBottom = new UcBottomBar();
            this.ucStatusBar1 = new UcStatusBar();
            this.ucNaviBarPro1 = new UcNaviBarPro();
            this.tbc.SuspendLayout();
            this.tabContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbc
            // 
            this.tbc.Controls.Add(this.tabContainer);
            this.tbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbc.ItemSize = new System.Drawing.Size(200, 30);
            this.tbc.Location = new System.Drawing.Point(255, 67);
            this.tbc.Margin = new System.Windows.Forms.Padding(2, 4, 4, 4);
            this.tbc.Name = "tbc";
            this.tbc.Padding = new System.Drawing.Point(6, 13);
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new System.Drawing.Size(1691, 1039);
            this.tbc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tbc.TabIndex = 68;
            this.tbc.TabRightColor = System.Drawing.Color.White;
            this.tbc.ThemeColor = System.Drawing.Color.FromArgb(219, 228, 241);
            this.tbc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseDown);
            this.tbc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseMove);
            this.tbc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseUp);
            // 
            // tabContainer
            // 
            this.tabContainer.AutoScroll = true;
            this.tabContainer.Controls.Add(this.panel1);
            this.tabContainer.Location = new System.Drawing.Point(14, 44);
            this.tabContainer.Margin = new System.Windows.Forms.Padding(2, 4, 4, 4);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.Padding = new System.Windows.Forms.Padding(4);
            this.tabContainer.Size = new System.Drawing.Size(1663, 981);
            this.tabContainer.TabIndex = 0;
            this.tabContainer.Text = "首页";
            this.tabContainer.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(7, 7);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 100);
            this.panel1.Size = new System.Drawing.Size(1653, 931);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1650, 928);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ucBottom
            // 
            this.ucBottom.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
            this.ucBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucBottom.Location = new System.Drawing.Point(255, 1054);
            this.ucBottom.Margin = new System.Windows.Forms.Padding(2);
            this.ucBottom.Name = "ucBottom";
            this.ucBottom.Padding = new System.Windows.Forms.Padding(4, 4, 4, 20);
            this.ucBottom.Size = new System.Drawing.Size(1691, 52);
            this.ucBottom.TabIndex = 2;
            this.ucBottom.TabStop = false;
            this.ucBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseDown);
            this.ucBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseMove);
            this.ucBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Mainform_MouseUp);
            // 
            // ucStatusBar1
            // 
            this.ucStatusBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStatusBar1.Location = new System.Drawing.Point(255, 0);
            this.ucStatusBar1.Margin = new System.Windows.Forms.Padding(6);
            this.ucStatusBar1.Name = "ucStatusBar1";
            this.ucStatusBar1.Size = new System.Drawing.Size(1691, 67);
            this.ucStatusBar1.TabIndex = 58;
            this.ucStatusBar1.Cus_Exit += new System.Action(this.ucStatusBar1_Cus_Exit);
            this.ucStatusBar1.Cus_MoveDown += new System.Action<object, System.Windows.Forms.MouseEventArgs>(this.ucStatusBar1_MouseDown);
            // 
            // ucNaviBarPro1
            // 
            this.ucNaviBarPro1.BackColor = System.Drawing.Color.FromArgb(0, 122, 255);
            this.ucNaviBarPro1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNaviBarPro1.Location = new System.Drawing.Point(0, 0);
            this.ucNaviBarPro1.Margin = new System.Windows.Forms.Padding(6);
            this.ucNaviBarPro1.Name = "ucNaviBarPro1";
            this.ucNaviBarPro1.Size = new System.Drawing.Size(255, 1106);
            this.ucNaviBarPro1.TabIndex = 57;
            this.ucNaviBarPro1.Cus_ExportClick += new System.Action(this.NaviBarPro_Cus_ExportClick);
            this.ucNaviBarPro1.Cus_FeedbackClick += new System.Action(this.ucNaviBarPro1_Cus_FeedbackClick);
            // 
            // MainFormNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 246, 249);
            this.ClientSize = new System.Drawing.Size(1946, 1106);
            this.Controls.Add(this.ucBottom);
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.ucStatusBar1);
            this.Controls.Add(this.ucNaviBarPro1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(760, 500);
            this.Name = "MainFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扫描客户端";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tbc.ResumeLayout(false);
            this.tabContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
