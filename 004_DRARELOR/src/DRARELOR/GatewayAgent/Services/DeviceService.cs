/*
 * Runs the device side of a gateway link: it logs in to a server through the ScanClient returned
 * by GetClient, keeps a heartbeat going and can download and apply upgrade packages. The
 * constructor starts a background task that gathers hardware details into _hardInfo. Device info
 * waits briefly for that task, while heartbeat info creates an uninitialized instance if the task
 * has not finished yet. A successful Login stores the issued credentials and token on the client,
 * then starts one shared timer that calls Ping. Ping tracks network delay, reports status through
 * SetStatus and logs in again when the server answers with code 402.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using NewLife.Net;
using NewLife.Reflection;
using NewLife.Remoting;
using NewLife.Security;
using NewLife.Serialization;
using NewLife.Threading;
using NewLife.Web;
using DRARELOR.Scan.Models;

namespace DRARELOR.GatewayAgent.Services
{
    /// <summary>设备服务</summary>
    public class DeviceService
    {
        /// <summary>产品标识</summary>
        public String ProductKey { get; set; }
        /// <summary>产品密钥</summary>
        public String ProductSecret { get; set; }

        /// <summary>设备标识</summary>
        public String DeviceKey { get; set; }
        /// <summary>设备密钥</summary>
        public String DeviceSecret { get; set; }

        /// <summary>设备信息</summary>
        public DeviceLoginResponse Info { get; set; }

        /// <summary>设备延迟。单位ms</summary>
        public Int32 Delay { get; set; }

        /// <summary>获取客户端的工厂</summary>
        public Func<ScanClient> GetClient { get; set; }

        /// <summary>状态托管</summary>
        public Action<Boolean, String> SetStatus { get; set; }

        /// <summary>是否已登录</summary>
        public Boolean Logined { get; set; }

        /// <summary>时间字典</summary>
        public Dictionary<String, DateTime> TimeDic { get; set; } = new Dictionary<String, DateTime>();

        /// <summary>
        /// Set only in the finally of the constructor's task, so it becomes non-null even when Init
        /// throws and may then hold partly filled values.
        /// </summary>
        private HardInfoWin _hardInfo;
        private readonly Task _task;
        public DeviceService()
        {
            // Hardware probing runs on a pool thread so the constructor returns at once; readers
            // must cope with _hardInfo still being null.
            _task = Task.Factory.StartNew(() =>
            {
                var hi = new HardInfoWin();
                try
                {
                    hi.Init();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
                finally
                {
                    _hardInfo = hi;
                }
            });
        }

        /// <summary>登录</summary>
        /// <returns></returns>
        public Object Login()
        {
            XTrace.WriteLine("设备登录：{0}", DeviceKey);

            // Reset first so that any failure below leaves it false, which also keeps the
            // heartbeat timer from being created.
            Logined = false;

            try
            {
                var client = GetClient();

                var inf = GetLoginInfo();

                // The blocking wait runs inside a pool task rather than directly on the caller's
                // thread. If the request throws, Info keeps its previous value.
                var rs = Info = Task.Factory.StartNew(() =>
                {
                    return client.PostAsync<DeviceLoginResponse>("Device/Login", inf).Result;
                }).Result;
                // A non-empty Code means the server issued a device certificate; replacing
                // DeviceKey and DeviceSecret makes every later GetLoginInfo send the issued pair.
                if (rs != null && !rs.Code.IsNullOrEmpty())
                {
                    XLogHelper.LogInfo("设备登录成功：" + rs.Name + " " + rs.Code);

                    XTrace.WriteLine("下发设备证书：{0}", rs.Code);

                    DeviceKey = rs.Code;
                    DeviceSecret = rs.Secret;
                }

                // A null response returns null and leaves Logined false. A response with an empty
                // Code still counts as logged in below.
                if (rs == null)
                {
                    XTrace.WriteLine("设备登录失败：服务端无响应");
                    return Info;
                }

                // Later Ping, Upgrade and Logout calls go through this same client, so they carry
                // this token.
                client.Token = rs.Token;

                Logined = true;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers see them only as Logined staying
                // false.
                XTrace.WriteException(ex);
            }

            // 只有登录成功才需要定时
            if (Logined && _timer == null)
            {
                // Double-checked under a lock so concurrent logins, including the re-login
                // triggered from Ping, create at most one timer.
                lock (this)
                {
                    if (_timer == null)
                    {
                        // First heartbeat after 5000 ms, then every 60000 ms. Async lets the
                        // callback run without holding up the timer.
                        _timer = new TimerX(s =>
                        {
                            // 定时心跳
                            Ping();
                        }, null, 5000, 60000, "Device"){Async = true};
                    }
                }
            }

            return Info;
        }

        /// <summary>获取设备登录信息</summary>
        /// <returns></returns>
        public DeviceLoginInfo GetLoginInfo() => new DeviceLoginInfo
        {
            Code = DeviceKey,
            Secret = DeviceSecret.MD5(),

            ProductCode = ProductKey,
            ProductSecret = ProductSecret.MD5(),

            Device = GetDeviceInfo()
        };

        /// <summary>获取设备信息</summary>
        /// <returns></returns>
        public DeviceInfo GetDeviceInfo()
        {
            // Waits at most 3 s. If probing is still running, the hardware fields below are left
            // unset rather than blocking longer.
            if (_hardInfo == null) _task.Wait(3000);

            // Falls back to this assembly when there is no entry assembly, for example when hosted
            // by another process.
            var asm = AssemblyX.Entry ?? AssemblyX.Create(Assembly.GetExecutingAssembly());
            var coms = SerialPort.GetPortNames();
            var macs = HardHelper.GetMacStrings();

            var inf = new DeviceInfo
            {
                Version = asm.FileVersion,
                Compile = asm.Compile,
                MachineName = Environment.MachineName,
                UserName = Environment.UserName,
                ProcessorCount = Environment.ProcessorCount,

                Macs = macs,
                COMs = coms.Join(","),
                InstallPath = PathHelper.GetFullPath("."),
                Runtime = Environment.Version + "",
                Time = DateTime.Now
            };

            // Copied only when the background probe finished within the wait, or earlier.
            if (_hardInfo != null)
            {
                inf.OSName = _hardInfo.OSName;
                inf.OSVersion = _hardInfo.OSVersion;
                inf.Memory = _hardInfo.Memory;
                inf.AvailableMemory = _hardInfo.AvailableMemory;
                inf.Processor = _hardInfo.Processor;
                inf.CpuID = _hardInfo.CpuID;
                inf.CpuRate = _hardInfo.CpuRate;
                inf.UUID = _hardInfo.UUID;
                inf.MachineGuid = _hardInfo.MachineGuid;
            }

            return inf;
        }

        /// <summary>注销登录</summary>
        /// <returns></returns>
        public Object Logout()
        {
            XTrace.WriteLine("设备注销：{0}", DeviceKey);
            try
            {
                var client = GetClient();

                var rs = Task.Factory.StartNew(() => client.LogoutAsync().Result).Result;
                // The token returned by logout replaces the client's current one.
                if (rs != null) client.Token = rs.Token;

                return rs;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                return null;
            }
        }

        /// <summary>获取心跳信息</summary>
        /// <returns></returns>
        public DevicePingInfo GetHeartInfo()
        {
            // If probing has not finished, a fresh instance is used without Init. The background
            // task later overwrites it in its finally.
            if (_hardInfo == null) _hardInfo = new HardInfoWin();

            var asm = AssemblyX.Entry;
            var coms = SerialPort.GetPortNames();

            // 这里只取进程名，否则数据量太大，因为标题随时都在变化
            var processes = new List<Process>();
            // Sorted by session and then name, so the joined list is stable between heartbeats.
            // The three host processes are skipped case-insensitively.
            foreach (var item in Process.GetProcesses().OrderBy(e => e.SessionId).ThenBy(e => e.ProcessName))
            {
                if (!item.ProcessName.EqualIgnoreCase("svchost", "dllhost", "conhost")) processes.Add(item);
            }

            var macs = HardHelper.GetMacStrings();

            return new DevicePingInfo
            {
                AvailableMemory = _hardInfo.AvailableMemory,
                CpuRate = _hardInfo.CpuRate,
                Macs = macs,
                COMs = coms.Join(","),
                Processes = processes.Join(",", e => e.ProcessName),
                Time = DateTime.Now.ToLong(),

                Delay = Delay
            };
        }

        private NewLife.Threading.TimerX _timer;
        /// <summary>定时心跳</summary>
        /// <returns></returns>
        public Object Ping()
        {
            XTrace.WriteLine("心跳");

            var client = GetClient();

            var inf = GetHeartInfo();

            try
            {
                // Waiting with .Result wraps failures in an AggregateException, which the catch
                // block below relies on.
                var rs = client.PingAsync(inf).Result;
                if (rs != null)
                {
                    var st = rs.Time.ToDateTime();
                    // Filters out an unset or default server time that would otherwise produce a
                    // huge delay.
                    if (st.Year > 2000)
                    {
                        // Local time minus server time, so the value includes any clock offset
                        // between the two machines as well as transit time.
                        var ts = DateTime.Now - st;

                        // 计算延迟
                        var dl = (Int32)ts.TotalMilliseconds;
                        // Halves toward each new sample: a stored 100 ms and a new 40 ms give 70
                        // ms. When nothing positive is stored yet, the sample is taken as is.
                        if (Delay > 0)
                            Delay = (Delay + dl) / 2;
                        else
                            Delay = dl;
                    }
                }
                SetStatus?.Invoke(true, "");
                return rs;
            }
            catch (Exception ex)
            {
                // 设备登录未通过
                var aex = ex as AggregateException;
                // Only the first inner exception is checked. On code 402 the result of a fresh
                // Login is returned and SetStatus is not called.
                if (aex != null)
                {
                    var apiEx = aex.InnerExceptions[0] as ApiException;
                    if (apiEx != null && apiEx.Code == 402)
                    {
                        XTrace.WriteLine("自动重登录设备");

                        return Login();
                    }
                }

                // GetTrue unwraps the aggregate so the status text shows the underlying message.
                var ex2 = ex.GetTrue();
                SetStatus?.Invoke(false, "网络异常！" + ex2.Message);
                XTrace.WriteLine("心跳异常 {0}", ex2.Message);

                // Rethrown after reporting, so the caller or timer still sees the failure.
                throw;
            }
        }

        /// <summary>检查更新</summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public UpgradeResponse Upgrade(String channel)
        {
            XTrace.WriteLine("检查更新：{0}", channel);

            var client = GetClient();

            // Blocks without a try, so request failures reach the caller wrapped in an
            // AggregateException.
            var rs = client.UpgradeAsync(channel).Result;

            if (rs != null) XTrace.WriteLine("发现更新：{0}", rs.ToJson(true));

            return rs;
        }

        /// <summary>处理升级</summary>
        /// <param name="ur"></param>
        /// <returns></returns>
        public Boolean ProcessUpgrade(UpgradeResponse ur)
        {
            XTrace.WriteLine("执行更新：{0} {1}", ur.Version, ur.Source);

            // Relative to the process's current working directory, which is both the download
            // target and the place files are copied into.
            var dir = ".";
            var url = ur.Source;
            if (url.IsNullOrEmpty()) return false;

            try
            {
                var file = Path.GetFileName(url);
                // Keeps the URL's file name only when it ends in .zip; otherwise a random
                // 8-character name plus .zip is used.
                if (!file.EndsWithIgnoreCase(".zip")) file = Rand.NextString(8) + ".zip";

                // 删除备份（优化升级）
                new Upgrade().DeleteBackup(dir);

                // 下载
                var sw = Stopwatch.StartNew();

                var wc = new WebClientX();
                wc.DownloadFileAsync(url, file).Wait();

                sw.Stop();
                XTrace.WriteLine("下载 {0} 到 {1} 完成，耗时 {2} 。", url, file, sw.Elapsed);

                // 程序与新版本在同一目录，但不是同一个解压目录
                var p = file.TrimEnd(".zip");
                // The extraction folder is the zip name without the extension, for example
                // "pkg.zip" becomes "pkg". Leftovers are removed first so stale files are not
                // copied over.
                if (Directory.Exists(p)) Directory.Delete(p, true);

                // 解压缩
                PathHelper.EnsureDirectory(p);
                // Extracted with overwrite enabled into the freshly emptied folder.
                PathHelper.Extract(file.AsFile(), p, true);

                // 复制更新文件
                new Upgrade().CopyAndReplace(p, dir);

                // Only the extraction folder is removed; the downloaded zip stays in the
                // directory.
                if (Directory.Exists(p)) Directory.Delete(p, true);
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("更新失败！");
                XTrace.WriteException(ex);
                // Any failure in download, extraction or copying yields false. True only means the
                // files were copied; nothing here restarts the process.
                return false;
            }

            return true;
        }
    }
}
