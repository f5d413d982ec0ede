/*
 * Runs a bottom status bar. Once it is given a service factory, two timers start. The slow timer
 * probes the server, then moves onto the UI thread to refresh the disk, memory and CPU readouts,
 * colour the signal lamp by the measured probe time, start helper processes that are not running
 * and send warnings over the WebSocket service. The fast timer only watches
 * GlobalCfg.NetworkBreaked and records a network error. The static SystemCoast and
 * UsingUploadCoast values are shared across the program, while CurrentNetWorkError and
 * CurrentDiskSpace carry state from the timers to UploadWarning. Server time arrives through
 * SetServerTime and can reset the local clock.
 */
using CxFlatUI.Controls;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Services.Subscribe;
using Newtonsoft.Json;
using NewLife.Log;
using NewLife.Xml;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.ScanForm.Widget;
using System;
using NewLife;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData;
using System.Net;

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 底部导航栏
    /// </summary>
    public partial class UcBottomBar : UserControl
    {
        /// <summary>
        /// 系统设置相关的服务对象工厂
        /// </summary>
        private IServiceFactory factory;


        /// <summary>
        /// 网络链路耗时(毫秒)
        /// </summary>
        public static long SystemCoast { get; set; }


        /// <summary>
        /// 是否正在上传数据占用宽带
        /// </summary>
        public static volatile bool UsingUploadCoast = false;


        /// <summary>
        /// 服务器现在的系统时间
        /// </summary>
        public DateTime serverDateTime { get; private set; }

        /// <summary>
        /// 360 * 1000 ms = 6 minutes between resource refreshes and warning uploads.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler must marshal
        /// control access onto the UI thread.
        /// </summary>
        private readonly System.Timers.Timer systemMonitorTimer = new System.Timers.Timer(360 * 1000);

        /// <summary>
        /// Fires every 3 seconds, and while the network is marked broken each tick plays an alert
        /// sound.
        /// </summary>
        private readonly System.Timers.Timer netWorkAlertTimer = new System.Timers.Timer(3 * 1000);


        /// <summary>
        /// 网络图标颜色集合
        /// </summary>
        private readonly Color[] normalColors =
            new Color[] { Color.FromArgb(0, 204, 102), Color.FromArgb(0, 204, 102), Color.FromArgb(0, 204, 102), Color.FromArgb(0, 204, 102), Color.FromArgb(0, 204, 102) };
        /// <summary>
        /// Each array has five entries, one per lamp segment: normal lights all five green, weak
        /// lights three, deep-weak lights two, warning shows two red segments, and break greys out
        /// every segment.
        /// </summary>
        private readonly Color[] weakColors =
            new Color[] { Color.FromArgb(60, 179, 113), Color.FromArgb(60, 179, 113), Color.FromArgb(60, 179, 113), Color.FromArgb(176, 196, 222), Color.FromArgb(176, 196, 222) };
        private readonly Color[] deepWeakColors =
            new Color[] { Color.FromArgb(60, 179, 113), Color.FromArgb(60, 179, 113), Color.FromArgb(176, 196, 222), Color.FromArgb(176, 196, 222), Color.FromArgb(176, 196, 222) };
        private readonly Color[] warningColors =
            new Color[] { Color.FromArgb(255, 51, 0), Color.FromArgb(255, 0, 41), Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190) };
        private readonly Color[] breakColors =
            new Color[] { Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190) };

        /// <summary>
        /// 视频监控窗口
        /// </summary>
        private FrmVideoForm frmVideoForm = new FrmVideoForm();


        /// <summary>
        /// 当前磁盘空间
        /// </summary>
        private DiskSpaceVO CurrentDiskSpace = new DiskSpaceVO();


        /// <summary>
        /// 当前网络状态
        /// </summary>
        private NetWorkErrorVO CurrentNetWorkError = new NetWorkErrorVO();


        /// <summary>
        /// The timers are not started here; InitToolBarStatus must be called first, and it must
        /// supply the factory that CheckNetWorkCoast uses.
        /// </summary>
        public UcBottomBar()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 初始化工具栏状态
        /// </summary>
        public void InitToolBarStatus(IServiceFactory serviceFactory)
        {
            // 保存相关状态
            this.factory = serviceFactory;

            // 处理异步
            MethodInvoker action = () =>
            {
                // The delegate runs on a pool thread after BeginInvoke, so InvokeRequired is
                // normally true and InitControl is marshalled to the UI thread, where it sets
                // tooltips and labels.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        InitControl();
                    }));
                }
                else
                {
                    InitControl();
                }
            };
            // Asynchronous delegate invocation lets the caller return at once; the factory is
            // already stored, so the first network check can use it.
            action.BeginInvoke(null, null);
        }


        /// <summary>
        /// 系统时间初始化
        /// </summary>
        private void InitControl()
        {
            // 网络延迟检查时间
            netWorkAlertTimer.Elapsed += NetWorkAlertTimer_Elapsed;
            // Each call adds the Elapsed handlers again, so calling InitToolBarStatus twice would
            // make every tick run its handler twice.
            netWorkAlertTimer.Start();

            // 资源监视器
            systemMonitorTimer.Elapsed += SystemMonitorTimer_Elapsed;
            systemMonitorTimer.Start();

            // The returned task is not awaited, so the first ResetSystemInfo below usually colours
            // the lamp from the previous SystemCoast value (0 at start-up, which counts as
            // normal).
            this.CheckNetWorkCoast();

            this.ResetSystemInfo();

            tipsNetwork.SetToolTip(this.signalLamp, "网络状态连接成功");
            tipsClipboard.SetToolTip(this.lbSn, "机器码: 复制到剪贴板");
        }


        /// <summary>
        /// 设置签入时间
        /// </summary>
        public void SetLoginTime(string time,Color color)
        {
            this.lbLoginTime.Text = time;
            this.lbLoginTime.ForeColor = color;
        }


        /// <summary>
        /// 设置服务器
        /// </summary>
        public void SetServer(string server)
        {
            this.lbServer.Text = server;
        }


        /// <summary>
        /// 修改控件SetServerTime
        /// </summary>
        public void SetServerTime(DateTime serverTime)
        {
            this.serverDateTime = serverTime;
            // Automatic sync happens only when the SyncTime setting equals 1; SyncTime then still
            // skips small differences.
            if (Setting2.Current.SyncTime == 1)
            {
                this.SyncTime();
            }
        }


        private void SystemMonitorTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Waits at most one second for the network check before refreshing the display;
                // a failed check is logged and the display is still refreshed.
                try
                {
                    // Wait gives up after one second without cancelling the probe, so a slow probe
                    // can finish later and update SystemCoast after the display has been
                    // refreshed.
                    CheckNetWorkCoast().Wait(1000);
                }
                catch (AggregateException ex)
                {
                    XTrace.WriteException(ex);
                }

                // Invoke blocks this pool thread until the UI thread has run the refresh, the
                // helper-process check and the warning upload, in that order, so the warnings use
                // the disk figures just read.
                this.Invoke(new Action(() =>
                {
                    // 同步磁盘占用
                    ResetSystemInfo();
                    MonitorUploadTask();
                    // 上传预警
                    UploadWarning();
                }));
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }


        /// <summary>
        /// 检查网络链路
        /// </summary>
        private Task CheckNetWorkCoast()
        {
            // StartNew with an async lambda yields a Task<Task>; Unwrap returns the inner task, so
            // waiting on it waits for the HTTP call rather than only for the lambda to reach its
            // first await.
            return Task.Factory.StartNew(async () =>
            {
                Stopwatch stopWatch = null;
                try
                {
                    // While the flag is set, no probe is made and stopWatch stays null, so
                    // SystemCoast keeps its last value.
                    if (!UsingUploadCoast)
                    {
                        stopWatch = new Stopwatch();
                        stopWatch.Start();

                        // The URL comes from the first configured service address; when none is
                        // set, the channel-based URL is used instead.
                        var setting = XmlConfig<Setting>.Current;
                        var url = "";
                        if (setting.Services != null && setting.Services.Length > 0)
                            url = setting.Services[0].Address + "";
                        if (url.IsNull())//兼容第二个版本
                            url = ChannelTools.GetVenusUrl(setting.Channel);

                        // 再校准时间，专注于计算网络延迟
                        Stopwatch stopWatch2 = new Stopwatch();
                        stopWatch2.Start();
                        var result = await factory.GetClient().GetAsync<string>(url);
                        stopWatch2.Stop();
                        // Only the GET is timed here. Half of it is taken as the one-way delay: a
                        // 240 ms round trip passes 120 to GlobalCfg along with the server's
                        // current time.
                        var resultTime = stopWatch2.ElapsedMilliseconds;
                        if (result.IsNotNull())
                        {
                            // 判断取数据
                            var timeVO = JsonNetHelper.DeserializeObject<ServerInfoVO>(result);
                            if (timeVO != null && timeVO.CurrentTime.IsNotNull())
                            {
                                GlobalCfg.SetSystemRuningAtRemoteTick(resultTime / 2);
                                GlobalCfg.SetRemoteServerTime(timeVO.CurrentTime.Value);
                                XTrace.WriteLine("更新远程时间:" + timeVO.CurrentTime.Value);
                            }
                        }
                    }
                }
                catch (WebException ex)
                {
                    // Only a WebException marks the network as broken; other exceptions end the
                    // task as faulted, and the caller logs them.
                    GlobalCfg.NetworkBreaked = true;
                }
                finally
                {
                    if (stopWatch != null)
                    {
                        stopWatch.Stop();
                        // This outer stopwatch also covers reading settings and parsing the reply,
                        // and it feeds the lamp thresholds in ResetSystemInfo.
                        SystemCoast = stopWatch.ElapsedMilliseconds.ToInt();
                    }
                }
            }).Unwrap();
        }


        /// <summary>
        /// 设置资源类型
        /// </summary>
        public void ResetSystemInfo()
        {
            #region 磁盘信息

            var setting = XmlConfig<Setting>.Current;

            var machineInfo = NewLife.MachineInfo.GetCurrent();
            var faceDir = AppDomain.CurrentDomain.BaseDirectory;
            // For a base directory on C:\ the root becomes "C:", and that drive name is what the
            // disk helper receives.
            var rootDir = System.IO.Path.GetPathRoot(faceDir).TrimEnd('\\', '/');
            var totalSpace = HardDiskHelper.GetHardDiskSpace(rootDir);
            var freeSpace = HardDiskHelper.GetHardDiskFreeSpace(rootDir);
            this.lbSn.Text = setting.DrarelorDeviceSn.IsNotNull() ? setting.DrarelorDeviceSn : "未配置";
            // CpuRate is a fraction; 0.37 shows as "37%".
            this.lbCpu.Text = $"{(int)(machineInfo.CpuRate * 100)}%";
            this.lbDisk.Text = $"总{totalSpace}GB 可用{freeSpace}GB";
            // Bytes are divided by 1024³, so 8589934592 bytes displays as 8 GB.
            this.lbMemory.Text = $"总{Math.Round(machineInfo.Memory / (1024 * 1024 * 1024.00), 2)}GB 可用{Math.Round(machineInfo.AvailableMemory / (1024 * 1024 * 1024.00), 2)}GB";
            // Used share in whole percent, truncated: 8 GB total with 2 GB available gives (6 / 8)
            // * 100 = 75, which stays green because it is under 80.
            this.cxtMemoryTrackBar.L_Value = (int)(((double)(machineInfo.Memory - machineInfo.AvailableMemory) / (double)machineInfo.Memory) * 100);
            // 500 GB total with 100 GB free gives 80; only values above 80 reach the red branch.
            this.cxDiskTrackBar.L_Value = (int)(((double)(totalSpace - freeSpace) / (double)totalSpace) * 100);

            CurrentDiskSpace.DiskName = rootDir;
            CurrentDiskSpace.DiskSpace = totalSpace;
            CurrentDiskSpace.FreeSpace = freeSpace;
            // These values are what UploadWarning checks and serialises in the disk-full message.
            CurrentDiskSpace.UsedPercentage = this.cxDiskTrackBar.L_Value;

            if (this.cxDiskTrackBar.L_Value >= 0 && this.cxDiskTrackBar.L_Value <= 50)
            {
                this.cxDiskTrackBar.L_SliderColor = Color.FromArgb(30, 144, 255);
            }
            else if (this.cxDiskTrackBar.L_Value >= 50 && this.cxDiskTrackBar.L_Value <= 80)
            {
                this.cxDiskTrackBar.L_SliderColor = Color.FromArgb(30, 144, 255);
            }
            else
            {
                this.cxDiskTrackBar.L_SliderColor = Color.Red;
            }

            if (this.cxtMemoryTrackBar.L_Value >= 0 && this.cxtMemoryTrackBar.L_Value < 80)
            {
                this.cxtMemoryTrackBar.L_SliderColor = Color.FromArgb(0, 192, 0);
            }
            else
            {
                this.cxtMemoryTrackBar.L_SliderColor = Color.FromArgb(255, 0, 51);
            }


            #endregion

            #region 网络信息
            // A broken network wins over any measured delay: the lamp turns fully grey and the
            // method returns early.
            if (GlobalCfg.NetworkBreaked)
            {
                // 中断
                signalLamp.LampColor = breakColors;
                tipsNetwork.SetToolTip(this.signalLamp, "网络状态连接中断");
                return;
            }
            else
            {
                // SystemCoast is in milliseconds: 250 ms falls in 150–399 and shows the weak
                // colours, while 900 ms shows the warning colours.
                if (SystemCoast >= 0 && SystemCoast < 150)
                {
                    signalLamp.LampColor = normalColors;
                }
                else if (SystemCoast >= 150 && SystemCoast < 400)
                {
                    signalLamp.LampColor = weakColors;
                }
                else if (SystemCoast >= 400 && SystemCoast < 800)
                {
                    signalLamp.LampColor = deepWeakColors;
                }
                else if (SystemCoast >= 800)
                {
                    signalLamp.LampColor = warningColors;
                }

                tipsNetwork.SetToolTip(this.signalLamp, $"链路时差:{SystemCoast}毫秒");
            }
            #endregion

            machineInfo.Refresh();
        }


        private void signalLamp_Click(object sender, EventArgs e)
        {
            try
            {
                // The shortcut is resolved under the install directory; when it is absent the user
                // gets a message and nothing starts.
                var phoneDir = PathHelper.GetFullPath(@"plugins\pelnerex-phone\phone.cs - 快捷方式.lnk");
                if (!File.Exists(phoneDir))
                {
                    MBOX.Show("安装目录不存在 手机小工具运行失败", "提示", false);
                    return;
                }
                // 打开
                Process.Start(phoneDir);
            }
            catch
            {

            }
        }

        private void lbSn_Click(object sender, EventArgs e)
        {
            try
            {
                var setting = XmlConfig<Setting>.Current;
                // The label text is copied even when it shows the not-configured placeholder; the
                // details box appears only when a device serial is set.
                Clipboard.SetDataObject(this.lbSn.Text);
                if (setting.IsNotNull() && setting.DrarelorDeviceSn.IsNotNull())
                {
                    MessageBox.Show("机器码:" + setting.DrarelorDeviceSn + " 资产码:" + setting.AssetCode + " 厂商:" + setting.Manufacturer + " 连接方式:" + setting.ManufacturerConnectWay, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// 手动对时
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            // A manual sync ignores the 30-second threshold and always sets the clock to the last
            // server time received.
            SyncTime(true);
        }


        private void btnOpenVedio_Click(object sender, EventArgs e)
        {
            this.ShowImage();
        }


        private void NetWorkAlertTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a pool thread and writes CurrentNetWorkError, which UploadWarning later
            // reads on the UI thread; the status stays true until a message is sent.
            if (GlobalCfg.NetworkBreaked)
            {
                CurrentNetWorkError.NetWorkErrorStatus = true;
                CurrentNetWorkError.NetWorkErrorCost = SystemCoast;
                SoundAlert.PlaySound("DeviceAlert");
            }
        }


        /// <summary>
        /// 预警上传
        /// </summary>
        private void UploadWarning()
        {
            // The flag is cleared only when SendMessage reports success, so a failed send is
            // retried on the next six-minute tick.
            if (CurrentNetWorkError.NetWorkErrorStatus)
            {
                var setting = XmlConfig<Setting>.Current;

                // 已经触发预警
                var model = new ScanDeviceRemoteMessageVo
                {
                    deviceCode = setting.DeviceKey,
                    msgType = RemoteMsgTypeEnum.NetWorkWeak,
                    Argument = JsonNetHelper.SerializeObject(CurrentNetWorkError)
                };

                // 发送成功
                if (DRARELORWebSocketClientService.Instance().SendMessage(model))
                {
                    CurrentNetWorkError.NetWorkErrorStatus = false;
                }
            }

            // 磁盘位置调用小于1.5G
            if (CurrentDiskSpace.FreeSpace <= 1.5)
            {
                var setting = XmlConfig<Setting>.Current;

                // 已经触发预警
                var model = new ScanDeviceRemoteMessageVo
                {
                    deviceCode = setting.DeviceKey,
                    msgType = RemoteMsgTypeEnum.DiskFulling,
                    Argument = JsonNetHelper.SerializeObject(CurrentDiskSpace)
                };

                // There is no sent flag for disk space, so while free space stays at or below 1.5
                // (for example 1.2 GB) the message repeats on every tick.
                DRARELORWebSocketClientService.Instance().SendMessage(model);
            }
        }


        /// <summary>
        /// 收到取件码视频推送
        /// </summary>
        public void SetVedio(ImageReceiveModel receiveModel)
        {
            try
            {
                // Invoke throws if the control has no window handle yet; that exception, like any
                // other here, is swallowed and the frame is dropped.
                this.Invoke(new Action(() =>
                {
                    // The camera count from the first push sets up the picture boxes; later pushes
                    // only update images while the form is open.
                    if (!this.frmVideoForm.IsInitialed)
                    {
                        this.frmVideoForm.InitPics(receiveModel.TotalCamera);
                    }

                    if (this.frmVideoForm.FormIsOpen)
                    {
                        this.frmVideoForm.SetPictureBox(receiveModel.CIndex, receiveModel.ImageSource);
                    }
                }));
            }
            catch
            {

            }
        }


        /// <summary>
        /// 对时操作
        /// </summary>
        private void SyncTime(bool manualSync = false)
        {
            // Example: server 10:00:45 against local 10:00:00 is 45 seconds apart, above 30, so
            // the clock is set; a 20-second gap is left alone unless the sync is manual.
            if (manualSync || Math.Abs((this.serverDateTime - DateTime.Now).TotalSeconds) > 30)
            {
                //尝试设置时间
                UpdateTimeHelper.SetDate(this.serverDateTime);
                XTrace.WriteLine($"同步时间到:{ this.serverDateTime}");
                // 提示同步时间
                if (manualSync)
                {
                    MessageBox.Show($"手工对时成功:{ this.serverDateTime}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// 控制后台任务
        /// </summary>
        private void MonitorUploadTask()
        {
            // Each helper is checked by file presence and then by process name; it is started only
            // when no process with that name is running.
            var agentFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"plugins\pelnerex\pelnerex.Phone.dll");
            if (File.Exists(agentFilePath))
            {
                // 判断服务是否存在
                if (Process.GetProcessesByName("pelnerex.Phone").Length < 1)
                {
                    FrmPlugin.openPlugin(agentFilePath);
                }
            }

            var breezeFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"plugins\pelnerex-phone", @"phone.cs - 快捷方式.lnk");
            if (File.Exists(breezeFilePath))
            {
                // 判断服务是否存在
                if (Process.GetProcessesByName("pelnerex").Length < 1)
                {
                    FrmPlugin.openPlugin(breezeFilePath);
                }
            }
        }



        /// <summary>
        /// 显示摄像头图片
        /// </summary>
        private void ShowImage()
        {
            // FormIsOpen guards against showing the form twice; it is set to true before the form
            // is embedded.
            if (this.frmVideoForm.FormIsOpen)
            {
                return;
            }
            else
            {
                // 状态取反
                this.frmVideoForm.FormIsOpen = !this.frmVideoForm.FormIsOpen;

                // As a non-top-level form it becomes a child of this bar's parent, so the parent
                // must be set before this runs.
                this.frmVideoForm.TopLevel = false; //设置窗体为非顶级窗体
                this.frmVideoForm.Parent = this.Parent;
                this.frmVideoForm.BringToFront();
                int x = this.Parent.Width;
                int height = this.Parent.Height;
                // Places the form 20 px from the parent's right edge and 60 px above its bottom: a
                // 1682×900 parent with a 640×480 form gives (1022, 360).
                this.frmVideoForm.Location = new Point(x - this.frmVideoForm.Width - 20, height - this.frmVideoForm.Height - 60);
                this.frmVideoForm.Show();
            }
        }
    }
}
