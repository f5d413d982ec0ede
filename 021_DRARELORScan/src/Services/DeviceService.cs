/*
 * Registers a desktop scan device with a remote server and then handles the device's later calls
 * to that server. Login builds a payload from machine, OS, network, screen and runtime details and
 * sends it with hashed headers. It puts the returned token on both HTTP clients and starts a
 * five-second timer that logs in again when the service route or client changes. The other methods
 * use the clients from GetClient and GetCoreClient for reports, pings, config, work-order
 * fetching, upgrades and device binding. Upgrade and ProcessUpgrade share origin.json in the base
 * directory so that a version already applied is skipped.
 */
using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using NewLife.Net;
using NewLife.Security;
using NewLife.Serialization;
using NewLife.Threading;
using NewLife.Web;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Device;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;
using DRARELOR.Scan.Utilities;

using AppServices = DRARELOR.Scan.ClientData.AppServices;

namespace DRARELOR.Scan.Services
{
    /// <summary>设备服务</summary>
    public class DeviceService : IDeviceService
    {
        #region 属性

        /// <summary>产品编码Code</summary>
        public String ProductKey { get; set; }

        /// <summary>产品保密秘钥Secret</summary>
        public String ProductSecret { get; set; }

        /// <summary>设备编码Code</summary>
        public String DeviceKey { get; set; }

        public string SiteCode { get; set; }

        /// <summary>设备保密秘钥Secret</summary>
        public String DeviceSecret { get; set; }

        /// <summary>登录响应</summary>
        public DeviceLoginResponse Info { get; set; }

        /// <summary>延迟。单位毫秒</summary>
        public Int32 Delay { get; set; }

        /// <summary>获取设备客户端</summary>
        public Func<ScanHttpClient> GetClient { get; set; }

        /// <summary>获取设备客户端</summary>
        public Func<ScanCoreHttpClient> GetCoreClient { get; set; }

        /// <summary>更新状态栏</summary>
        public Action<Boolean, String> SetStatus { get; set; }

        /// <summary>是否已登录</summary>
        public Boolean Logined { get; set; }

        /// <summary>特征。用于自定义获取指定工单数据，由用户特定业务理解</summary>
        public String Feature { get; set; }

        /// <summary>队列</summary>
        public IQueueService Queue { get => _queue; }

        /// <summary>指令执行记录</summary>
        public Dictionary<string, DateTime> TimeDic { get; set; } = new Dictionary<string, DateTime>();

        #endregion
        #region 构造
        /// <summary>
        /// Created with the instance and exposed read-only through Queue.
        /// </summary>
        private readonly IQueueService _queue = new QueueService();

        /// <summary>
        /// Machine-info registration task; GetDeviceInfo waits on it only when MachineInfo.Current
        /// is still null.
        /// </summary>
        private readonly Task<MachineInfo> _task2;
        /// <summary>实例化设备服务</summary>
        public DeviceService()
        {
            // Registration starts here, so it may already be done by the first login.
            _task2 = MachineInfo.RegisterAsync();
        }

        #endregion
        #region 登录
        /// <summary>登录</summary>
        /// <returns></returns>
        public Object Login()
        {
            // Login calls GetLoginInfo once, so the device time sent in the payload is the same
            // time hashed into the token header below.
            XTrace.WriteLine("开始登录设备{0}", DeviceKey);
            var core = GetCoreClient();
            var client = GetClient();
            //登录参数
            var arg = GetLoginInfo();
            // Reset before the request, so any failure leaves the service marked as logged out and
            // the route timer is not started.
            Logined = false;
            try
            {
                //验证签名
                var modelname = AppServices.VenusService.GetDictionaryInfo("CommunityOwnerName");
                // The sign input falls back to a default name when the dictionary entry is
                // missing, has an empty name or is disabled.
                if (modelname == null || string.IsNullOrEmpty(modelname.Name) || !modelname.Status)
                {
                    //默认
                    modelname = new CommonModel() { Name = "导入" };
                }
                // Timestamp string sent in its own header and also hashed into the sign header, so
                // the server can rebuild the sign from the two.
                var ts = CommonTools.GetTimeStamp(DateTime.UtcNow).ToString() ?? "";
                var headers = new Dictionary<string, string>();
                headers.Add("x-dorbelia-client-version", arg.Device.Version);
                // Token header is Base64 of SercetTool.Md5Encrypt3 over CpuID + ExeGuid + device
                // time as yyyyMMddHHmmss; any change to these fields or to the format changes the
                // token.
                headers.Add("x-dorbelia-token",
                    Convert.ToBase64String(SercetTool.Md5Encrypt3(arg.Device.CpuID + arg.ExeGuid + arg.Device.Time.ToString("yyyyMMddHHmmss")))
                    );
                headers.Add("x-dorbelia-timestamp", ts);
                headers.Add("x-dorbelia-sign",
                    Convert.ToBase64String(SercetTool.Md5Encrypt3(modelname.Name + ts))
                );

                // Result blocks until the post finishes; task failures arrive wrapped in
                // AggregateException and are handled by the catch below.
                var res = Info = core.PostAsync<DeviceLoginResponse>("api/dorbelia/v1/device/loginV2", arg, headers).Result;
                // This exception is caught by the general catch, which logs the serialized payload
                // and throws again.
                if(res == null) throw new Exception("返回为空");
                GlobalCfg.SetDeviceSession(Info);
                // The server may give the device a new code and secret; storing them here means
                // the next GetLoginInfo sends the new values.
                if (res != null && !StringHelper.IsNullOrEmpty(res.Code))
                {
                    XTrace.WriteLine("{0}", res.Code);
                    DeviceKey = res.Code;
                    DeviceSecret = res.Secret;
                }
                // Both clients get the same token, so calls made through either client carry the
                // session from this login.
                client.Token = core.Token = res.Token;

                Logined = true;
            }
            catch (TaskCanceledException ex)
            {
                XTrace.WriteException(ex);
                throw new Exception("连接业务服务器失败！");
            }
            catch (AggregateException ex)
            {
                XTrace.WriteException(ex);

                // Only one level is unwrapped: a cancellation becomes a connection failure, an
                // inner exception with its own inner cause reports that cause's message, and
                // anything else gets the login-failed prefix.
                var inner = ex as Exception;
                if (ex.InnerException != null) inner = ex.InnerException;

                if (inner is TaskCanceledException) throw new Exception("连接业务服务器失败！");

                if (inner.InnerException != null) throw new Exception(inner.InnerException.Message);

                throw new Exception("登录失败!" + inner.Message);
            }
            catch (Exception ex)
            {
                var data = arg == null ? null : JsonNetHelper.SerializeObject(arg);
                XTrace.WriteLine($"登录出错：{data}，原因：{ex}");

                throw ex;
            }

            if (Logined)
            {
                // 登录后启动定时器
                if (_timerRoute == null)
                {
                    // Double-checked lock so that concurrent logins create a single timer; a Login
                    // queued later by CheckRoute finds the timer set and does not add another.
                    lock (this)
                    {
                        if (_timerRoute == null)
                        {
                            // 获取路由客户端
                            _timerRoute = new TimerX(CheckRoute, null, 5 * 1000, 5 * 1000, "cmd");
                        }
                    }
                }
            }

            // The same response object is also kept in Info and in the global device session.
            return Info;
        }

        /// <summary>获取登录参数</summary>
        /// <returns></returns>
        public DeviceLoginInfo GetLoginInfo()
        {
            var di = GetDeviceInfo();

            // Secrets are sent hashed with the MD5 extension, never as plain text, and are null
            // when empty.
            var arg = new DeviceLoginInfo
            {
                Code = DeviceKey,
                Secret = DeviceSecret.IsNullOrEmpty() ? null : DeviceSecret.MD5(),

                ProductCode = ProductKey,
                ProductSecret = ProductSecret.IsNullOrEmpty() ? null : ProductSecret.MD5(),

                Device = di
            };
            // exe版本 GUID
            var guid = Assembly.GetEntryAssembly().GetCustomAttribute(typeof(GuidAttribute));
            // Requires the entry assembly to carry a GuidAttribute; otherwise the cast gives null
            // and reading Value throws.
            arg.ExeGuid = ((GuidAttribute)guid).Value;
            // A fixed GUID stands in when the attribute value is null or empty.
            if (arg.ExeGuid.IsNull())
            {
                arg.ExeGuid = "72cbd1d4-f7a3-42ac-a111-f72ab4a89f22";
            }
            return arg;
            }

        /// <summary>获取设备信息</summary>
        /// <returns></returns>
        public DeviceInfo GetDeviceInfo()
        {
            var di = new DeviceInfo();
            var mi = MachineInfo.Current;
            // Uses the cached machine info when present, otherwise waits for the constructor's
            // registration task. If that task fails, an empty MachineInfo is used and the ?? ""
            // defaults below fill the string fields.
            if (mi == null)
            {
                try { mi = _task2.Result; }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);

                    mi = new MachineInfo();
                }
            }

            di.AvailableMemory = mi.AvailableMemory;
            di.CpuRate = (float)mi.CpuRate;
            di.Processor = mi.Processor ?? "";
            di.CpuID = mi.Serial ?? "";
            di.UUID = mi.UUID ?? "";
            di.MachineGuid = mi.Guid ?? "";
            di.DiskID = mi.DiskID ?? "";
            try
            {
                // Removes characters in the CJK range U+4E00 to U+9FA5; for example "Intel 处理器"
                // becomes "Intel ".
                di.Processor = System.Text.RegularExpressions.Regex.Replace(di.Processor, @"[\u4e00-\u9fa5]", "");
                di.CpuID = System.Text.RegularExpressions.Regex.Replace(di.CpuID, @"[\u4e00-\u9fa5]", "");
                di.UUID = System.Text.RegularExpressions.Regex.Replace(di.UUID, @"[\u4e00-\u9fa5]", "");
                di.MachineGuid = System.Text.RegularExpressions.Regex.Replace(di.MachineGuid, @"[\u4e00-\u9fa5]", "");
                di.DiskID = System.Text.RegularExpressions.Regex.Replace(di.DiskID, @"[\u4e00-\u9fa5]", "");

                // Serialization round trip inside the try; a failure is only logged and di keeps
                // its values.
                JsonNetHelper.DeserializeObject<DeviceInfo>(JsonNetHelper.SerializeObject(di));
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                 mi = new MachineInfo();
            }
            // 先拿到粗略信息，再耗时获取准确信息
            var os = "";
            var osver = "";
            ulong mem = 0;
            // The OS query runs on a background task with a 5 s limit. On timeout or error the
            // name and version stay empty and memory stays 0, so a slow query cannot hold up
            // login.
            var task = Task.Run(() =>
            {
                try
                {
                    var pcInfo = new ComputerInfo();
                    // Drops the leading vendor word, e.g. "Microsoft Windows 10 Pro" gives
                    // "Windows 10 Pro".
                    var name = pcInfo.OSFullName.TrimStart("Microsoft ").Trim();
                    return Tuple.Create(name, pcInfo.OSVersion, pcInfo.TotalPhysicalMemory);
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
                return Tuple.Create("", "", 0ul);
            });
            // Wait returns false on timeout, and the later result is then ignored.
            if (task.Wait(5000) && task.IsCompleted && !task.IsCanceled && !task.IsFaulted)
            {
                var rs = task.Result;
                os = rs.Item1;
                osver = rs.Item2;
                mem = rs.Item3;
            }

            var asmx = DRARELOR.Scan.Client.Setting.GetAssembly();
            di.Version = asmx.FileVersion;
            di.Compile = asmx.Compile;
            di.OSName = os;
            di.OSVersion = osver;
            di.Memory = mem;
            di.MachineName = Environment.MachineName;
            di.UserName = Environment.UserName;
            di.ProcessorCount = Environment.ProcessorCount;
            var nMacs = HardHelper.GetNewMacStrings();
            di.Macs = HardHelper.GetMacStrings();
            // Item1 of the tuple is the network MAC and Item2 the IP address.
            di.NetMac = nMacs.Item1;
            di.IpAddress = nMacs.Item2;
            var ports = SerialPort.GetPortNames();
            // Port names joined by commas, e.g. "COM1,COM3"; empty when there are no ports.
            di.COMs = ports.Join(",");

            di.InstallPath = PathHelper.GetFullPath("".GetBasePath());

            di.Runtime = Environment.Version?.ToString() ?? "";
            // On the 4.x CLR, Environment.Version reports 4.0.30319 whatever release is installed,
            // so the installed version is read from the registry when that value is present and
            // non-empty.
            if (Runtime.Windows && Environment.Version >= new Version("4.0.30319"))
            {
                var reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
                if (reg != null)
                {
                    var version = reg.GetValue("Version")?.ToString() ?? "";
                    if (!version.IsNullOrEmpty()) di.Runtime = version;
                    reg.Dispose();
                }
            }
            // This time is also hashed into the login token header, so it must be set before
            // GetLoginInfo returns.
            di.Time = DateTime.Now;

            // DPI of the desktop window, read through a Graphics made from the null window handle.
            var g = Graphics.FromHwnd(IntPtr.Zero);
            di.DpiX = g.DpiX;
            di.DpiY = g.DpiY;
            g.Dispose();

            var scr = System.Windows.Forms.Screen.PrimaryScreen;
            di.ScreenWidth = scr.Bounds.Width;
            di.ScreenHeight = scr.Bounds.Height;
            // For example, a 1920 by 1080 primary screen gives "1920x1080".
            di.Resolution = String.Format("{0}x{1}", di.ScreenWidth, di.ScreenHeight);

            return di;
        }
        #endregion

        #region 下线
        /// <summary>下线</summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        public Object Logout(String reason)
        {
            XTrace.WriteLine("开始下线设备{0}，原因：{1}", DeviceKey, reason);

            try
            {
                var client = GetClient();

                // Blocks on the logout call. The client then takes the token from the response,
                // and any failure is logged and gives null.
                var task = Task.Run(() => client.LogoutAsync(reason));
                var rs = task.Result;
                if (rs != null) client.Token = rs.Token;

                return rs;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                return null;
            }
        }
        #endregion

        #region 上报
        /// <summary>上报设备指令执行数据</summary>
        /// <param name="command"></param>
        /// <param name="args"></param>
        /// <param name="id"></param>
        /// <param name="exeResult">执行结果 ExecuteResult</param>
        /// <returns></returns>
        public async Task ReportAsync(int command, String args, string exeResult, byte[] data, int id)
        {
            // An id of 0 means there is no record to report, so nothing is sent.
            if (id == 0) return;

            var client = GetClient();
            // args and exeResult are URL-escaped into the query and data is sent as the body. For
            // example, command 3 with id 12 posts to
            // ReportV2/{DeviceKey}?id=12&command=3&args=…&exeResult=….
            await client.PostAsync<object>("api/dorbelia/v1/device/ReportV2/" + DeviceKey + "?id=" + id + "&command=" + command + "&args=" + Uri.EscapeDataString(args ?? "") + "&exeResult=" + Uri.EscapeDataString(exeResult ?? ""), data);

            return;
        }
        /// <summary>
        /// 记录耗时
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="msCost"></param>
        /// <param name="remark"></param>
        public void TraceCost(string kind, int msCost, string remark = "")
        {
        }

        #endregion

        #region 升级
        /// <summary>升级程序</summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public UpgradeResponse Upgrade(String channel)
        {
            XTrace.WriteLine("开始升级任务 渠道：{0}", channel);
            // Blocks until the server answers with the upgrade for this channel.
            var res = GetClient().UpgradeAsync(channel).Result;

            if (res != null)
            {
                try
                {
                    // origin.json is written by ProcessUpgrade after a successful upgrade. When it
                    // holds the same version, null is returned so the caller sees no pending
                    // upgrade.
                    var file = "origin.json".GetBasePath();
                    if (File.Exists(file))
                    {
                        var fs = File.ReadAllText(file).ToJsonEntity<UpgradeResponse>();
                        if (fs != null && fs.Version == res.Version) return null;
                    }
                }
                catch (Exception ex)
                {
                    // A read or parse error is only logged, and the server's response is returned
                    // as usual.
                    XTrace.WriteException(ex);
                }

                XTrace.WriteLine("升级任务返回：{0}", res.ToJson(true));
            }
            return res;
        }

        /// <summary>处理升级信息</summary>
        /// <param name="ur"></param>
        /// <returns></returns>
        public Boolean ProcessUpgrade(UpgradeResponse ur)
        {
            XTrace.WriteLine("升级版本 {0} 下载 {1}", ur.Version, ur.Source);

            // 备份目录，用于上一次备份回滚
            var backupPath = "_Backup";
            var source = ur.Source;
            try
            {
                // Download and replace only when a source is given; the executor and origin.json
                // steps run either way.
                if (!source.IsNullOrEmpty())
                {
                    // 释放文件
                    var old = Path.GetFileName(source);
                    // The file name is taken from the source path, e.g. ".../app.zip" gives
                    // "app.zip". A name not ending in .zip is replaced by eight random characters
                    // plus ".zip".
                    if (!old.EndsWithIgnoreCase(".zip"))
                    {
                        old = Rand.NextString(8) + ".zip";
                    }
                    // Makes sure the temp folder for the download exists.
                    var fileName = PathHelper.EnsureDirectory(Path.GetTempPath().CombinePath(old));

                    // 删除备份目录上一次升级的备份
                    var us = new Upgrade
                    {
                        Log = XTrace.Log
                    };
                    // The backup folder is cleared before CopyAndReplace is given the extracted
                    // folder and this backup path.
                    us.DeleteBackup(backupPath);

                    var sw = Stopwatch.StartNew();
                    // The download is awaited synchronously, so extraction never starts on a
                    // partial file.
                    new WebClientX().DownloadFileAsync(source, fileName).Wait();
                    sw.Stop();
                    XTrace.WriteLine("项目升级下载完成：{0} {1} {2}", source, fileName, sw.Elapsed);

                    // Extracts to the zip path without its extension, e.g. %TEMP%\app.zip to
                    // %TEMP%\app. The folder is removed first so stale files do not mix in, and
                    // removed again after copying.
                    var destPath = fileName.TrimEnd(".zip");
                    if (Directory.Exists(destPath)) Directory.Delete(destPath, true);
                    PathHelper.EnsureDirectory(destPath, false);

                    PathHelper.Extract(fileName.AsFile(), destPath, true);

                    us.CopyAndReplace(destPath, backupPath);

                    if (Directory.Exists(destPath)) Directory.Delete(destPath, true);
                }

                // 额外的执行部分
                var exe = ur.Executor?.Trim();
                if (!StringHelper.IsNullOrEmpty(exe))
                {
                    XTrace.WriteLine("向客户端返回任务执行器： {0}", exe);

                    // 需要分开，不然可能有问题
                    var p = exe.IndexOf(' ');
                    if (p < 0)
                        Process.Start(exe);
                    else
                        Process.Start(exe.Substring(0, p), exe.Substring(p + 1));
                }

                // 把升级响应保存起来
                var bsp = "origin.json".GetBasePath();
                // Written only when every earlier step succeeded, which marks the version as
                // applied for Upgrade's check.
                File.WriteAllText(bsp, ur.ToJson(true));
            }
            catch (Exception ex)
            {

                XTrace.WriteLine("升级出错");
                XTrace.WriteException(ex);
                // On any error origin.json is not written, so the same version is offered again
                // next time.
                return false;
            }

            return true;
        }
        #endregion

        #region 单号获取
        /// <summary>获取指定特征工单数据</summary>
        /// <param name="feature">特征。用于自定义获取指定工单数据，由用户特定业务理解</param>
        /// <returns></returns>
        public async Task<AcquireModel> AcquireAsync(String feature)
        {
            // The reply is read as raw text and deserialized only when it is non-empty; an empty
            // reply gives null.
            var res = await GetCoreClient().GetAsync<string>("api/dorbelia/v1/device/AcquireTask", new { feature });
            if (res.IsNullOrEmpty())
            {
                return null;
            }
            else
            {
                return JsonNetHelper.DeserializeObject<AcquireModel>(res);
            }
        }

        #endregion

        #region 配置读写
        /// <summary>从服务端获取配置</summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">配置名称</param>
        /// <returns></returns>
        public T GetConfig<T>(String name)
        {
            // Returns the type's default before login, with no request made.
            if (!Logined) return default(T);

            var js = GetClient().Get<string>("api/dorbelia/v1/device/config", new { name });
            XTrace.WriteLine("从服务器获取配置 " + name + "：" + js);
            // A string type gets the raw server text, unparsed; every other type is deserialized
            // from JSON.
            if (typeof(T) == typeof(String)) return (T)(Object)js;

            return JsonNetHelper.DeserializeObject<T>(js);
        }

        /// <summary>向服务端存储配置</summary>
        /// <param name="name"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public String SetConfig(String name, Object config)
        {
            if (!Logined) return null;

            // Strings are sent as they are and other objects as JSON; e.g. "abc" is sent as abc
            // and new { A = 1 } as {"A":1}.
            var ext = config as String;
            if (ext == null) ext = JsonNetHelper.SerializeObject(config);

            return GetClient().Post<string>("api/dorbelia/v1/device/config", new { name, value = ext });
        }
        #endregion
        #region 路由检查
        /// <summary>
        /// Timer callback. _Source holds the service name from the previous tick, so the first tick
        /// only records it. Later ticks queue a new login when the client instance or the service
        /// name has changed, e.g. names "A" then "B".
        /// </summary>
        private void CheckRoute(Object state)
        {
            var client = GetClient();
            var src = _Source;
            var svc = client.GetService();
            _Source = svc.Name;

            if (!src.IsNullOrEmpty() && (client != _client || svc.Name != src))
            {
                XTrace.WriteLine("远程服务发生改变！原地址：{0}，新地址：{1}！", src, _Source);
                // Queued on the thread pool so the timer callback returns without waiting for the
                // login request.
                ThreadPoolX.QueueUserWorkItem(() => Login());
            }

            // Updated after the comparison so the next tick compares against this tick's client.
            _client = client;
        }
        #endregion
        #region 心跳
        /// <summary>
        /// The client, service name and timer are shared between Login and CheckRoute.
        /// </summary>
        private ScanHttpClient _client;
        private String _Source;
        private TimerX _timerRoute;

        /// <summary>发送监控状态数据</summary>
        /// <param name="m"></param>
        public void MonitorStatus(MonitorStatusModel m)
        {
            var client = GetClient();
            // Synchronous post; exceptions reach the caller.
            client.Post<string>($"api/dorbelia/v1/device/MonitorV2", m);
        }
        /// <summary>时间戳计算简单函数</summary>
        /// <param name="dt"></param>
        /// <returns>时间戳</returns>
        private int GetTimeStamp(DateTime dt)
        {
            // Counts seconds from 08:00 on 1970-01-01, e.g. 1970-01-01 08:01:00 gives 60.
            // Convert.ToInt32 rounds fractional seconds and throws OverflowException outside the
            // int range.
            DateTime dateStart = new DateTime(1970, 1, 1, 8, 0, 0);
            return Convert.ToInt32((dt - dateStart).TotalSeconds);
        }
        #endregion

        #region 定时指令
        public List<CommandModel> GetCommand()
        {
            try
            {
                // Pings the server with this device's code and reads back any pending commands.
                var result = GetClient().Get<DevicePingResponse>("api/dorbelia/v1/device/pingV2/" + DeviceKey);

                if (result.IsNotNull() && result.Commands.IsNotNull())
                {
                    // Returns a copy of the commands. Null means no commands or an error that was
                    // logged, so callers must check for null.
                    return result.Commands.ToList();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return null;
        }

        /// <summary>
        /// Static, so every instance shares the search results keyed by searchKey.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, List<DeviceInfoVO>> _fuzzySiteCacheAll = new System.Collections.Concurrent.ConcurrentDictionary<string, List<DeviceInfoVO>>();

        /// <summary>
        /// 加载预分拣设备列表信息接口
        /// </summary> 
        public List<DeviceInfoVO> findDevice()
        {
            try
            {
                // Loads the list from the core client. On failure a message box is shown and null
                // is returned.
                var result = GetCoreClient().Get<List<DeviceInfoVO>>("api/dorbeliaManage/findDevice");
                if (result.IsNotNull() && result.IsNotNull())
                {
                    return result;
                }
            }
            catch (NewLife.Remoting.ApiException ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("获取失败：" + ex.Message, "提示", false);
            }
            catch (AggregateException ex)
            {
                XTrace.WriteLine("获取失败：原因{0}", ex);
                // For wrapped failures a box is shown only when GetApiException finds an API error
                // inside; otherwise the error is only logged.
                var dyex = ex.GetApiException();
                if (dyex.IsNotNull())
                {
                    System.MBOX.Show("精准设备列表加载失败：" + dyex.Message, "提示", false);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("获取失败", "提示", false);
            }

            return null;
        }

        /// <summary>
        /// 绑定设备接口
        /// </summary> 
        public bool bindDevice(DeviceBindParam deviceBind)
        {
            try
            {
                // Overwrites the caller's deviceCode with this device's key before binding.
                deviceBind.deviceCode = DeviceKey;
                // Goes through the core client, while bindCheckDevice uses the device client.
                var result = GetCoreClient().Post<bool>("api/dorbeliaManage/bindDevice", deviceBind);
                XTrace.WriteLine("接口[api/dorbeliaManage/bindDevice]参数： " + JsonConvert.SerializeObject(deviceBind) + "接口返回值：" + JsonConvert.SerializeObject(result));

                if (result.IsNotNull() && result.IsNotNull())
                {
                    return result;
                }
            }
            catch (NewLife.Remoting.ApiException ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("每月节假日维护成功：" + ex.Message, "提示", false);
            }
            catch (AggregateException ex)
            {
                XTrace.WriteLine("每月节假日维护成功：{0}，原因{1}", JsonNetHelper.SerializeObject(deviceBind), ex);
                var dyex = ex.GetApiException();
                if (dyex.IsNotNull())
                {
                    MBOX.Show("每月节假日维护成功：" + dyex.Message, "提示", false);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("每月节假日维护成功：" + ex.Message, "提示", false);
            }

            // Every failure path shows a message and ends here with false.
            return false;
        }

        /// <summary>
        /// 绑定设备检测接口
        /// </summary> 
        public DeviceCheckResult bindCheckDevice(DeviceBindParam deviceBind)
        {
            try
            {
                // Same key override as bindDevice, so the check always concerns this device.
                deviceBind.deviceCode = DeviceKey;
                var result = GetClient().Post<DeviceCheckResult>("api/dorbelia/v1/device/bindCheckDevice", deviceBind);
                XTrace.WriteLine("接口[api/dorbelia/v1/device/bindCheckDevice]参数： " + JsonConvert.SerializeObject(deviceBind) + "接口返回值：" + JsonConvert.SerializeObject(result));

                if (result.IsNotNull() && result.IsNotNull())
                {
                    return result;
                }
            }
            catch (NewLife.Remoting.ApiException ex)
            {
                XTrace.WriteException(ex);
                System.MBOX.Show("预分拣设备绑定异常：" + ex.Message, "提示", false);
            }
            catch (AggregateException ex)
            {
                XTrace.WriteLine("查询设备绑定详情：{0}，原因{1}", JsonNetHelper.SerializeObject(deviceBind), ex);
                var dyex = ex.GetApiException();
                if (dyex.IsNotNull())
                {
                    System.MBOX.Show("设备绑定操作异常记录：" + dyex.Message, "提示", false);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                System.MBOX.Show("查询设备绑定详情失败：" + ex.Message, "提示", false);
            }

            // Null means the check failed and a message has already been shown.
            return null;
        }

        /// <summary>
        /// 查询设备绑定信息
        /// </summary>
        /// <param name="deviceSearch"></param>
        /// <returns></returns>
        public List<DeviceInfoVO> searchDevice(DeviceSearchVO deviceSearch)
        {
            try
            {
                // A cache hit returns the stored list without a request. A null searchKey makes
                // the dictionary throw ArgumentNullException, which the last catch logs before the
                // method returns null.
                if (_fuzzySiteCacheAll.TryGetValue(deviceSearch.searchKey, out var _list))
                {
                    return _list;
                }
                var client = GetClient();

                XTrace.WriteLine("查询设备绑定信息参数： " + JsonConvert.SerializeObject(deviceSearch));
                var result = client.Post<List<DeviceInfoVO>>("api/dorbelia/v1/device/searchDevicePreSort", deviceSearch);

                // Only non-null results are cached. TryAdd keeps the first list when two searches
                // for one key finish at the same time.
                if (result.IsNotNull() && result.IsNotNull())
                {
                    _fuzzySiteCacheAll.TryAdd(deviceSearch.searchKey, result);
                    return result;
                }
            }
            catch (NewLife.Remoting.ApiException ex)
            {
                XTrace.WriteException(ex);
            }
            catch (AggregateException ex)
            {
                XTrace.WriteLine("精准设备列表加载失败：原因{0}", ex);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return null;
        }
        #endregion
    }
}
