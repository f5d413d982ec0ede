/*
 * Manages the external processes and callbacks around scanning: a device server for plugins,
 * plugin executables tracked by the path they were started with, and a bridge executable paired
 * with a DrarelorDll object. Start brings up the server, StartAllPlugin launches configured
 * plugins on a pool thread through StartPlugin, and StartDll tears down any previous bridge before
 * creating a new one. The DrarelorDll object calls back into OnAuth, which authorizes the device
 * through DeviceHandler and then sends status and the bill-code regex. It also calls OnScan, which
 * turns a reading into a BillModel for ScanHandler, using the InfoModel stored by the last
 * successful OnAuth as its source name. Dispose kills tracked plugins, stops the server and tears
 * down the bridge.
 */
using NewLife;
using NewLife.Log;
using NewLife.Net;
using NewLife.Reflection;
using NewLife.Remoting;
using NewLife.Serialization;
using NewLife.Threading;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Models;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>
    /// Owns the plugin processes, the DrarelorDll bridge process and the device server. Disposing
    /// kills all of them.
    /// </summary>
    public class DeviceManager : DisposeBase, IDeviceManager
    {
        /// <summary>
        /// Receives every scan forwarded by OnScan; if it is null, OnScan throws an ApiException
        /// with code 502.
        /// </summary>
        public IScanHandler ScanHandler { get; set; }
        /// <summary>
        /// Consulted by OnAuth to approve a device; when null, OnAuth skips the approval block and
        /// writes status and regex directly.
        /// </summary>
        public IDeviceHandler DeviceHandler { get; set; }
        /// <summary>
        /// Built once in the constructor from entry-assembly attributes; OnAuth sends its Regex to
        /// the bridge.
        /// </summary>
        public InfoResponse Info { get; set; }
        public String DeviceKey { get; set; }
        /// <summary>
        /// Holds the result of the last DeviceHandler approval, and is set even when approval
        /// fails, so a refused device is retried on the next OnAuth.
        /// </summary>
        public Boolean Mandate { get; set; }
        public String ImagePath { get; set; }
        /// <summary>
        /// Assigned by Start and cleared by Stop, so a null value means no server is running.
        /// </summary>
        public DeviceServer DeviceUdpServer { get; set; }

        /// <summary>
        /// Created by StartDll with OnScan and OnAuth wired as callbacks; StopDll disposes it and
        /// sets it back to null.
        /// </summary>
        private DrarelorDll _dll;
        /// <summary>
        /// Bridge process launched by StartDll; StopDll kills it if it is still running.
        /// </summary>
        private Process _p;
        /// <summary>
        /// Only replaced after a successful approval; until then it is null, so scans carry a null
        /// Source.
        /// </summary>
        private InfoModel _dllInfo;

        /// <summary>
        /// Keyed by the plugin string exactly as passed to StartPlugin, not the resolved full path,
        /// so two spellings of the same path become two entries.
        /// </summary>
        private IDictionary<String, Process> _ps = new Dictionary<String, Process>();

        /// <summary>
        /// 设备管理器
        /// </summary>
        public DeviceManager()
        {
            Info = GetInfo();
        }

        protected override void Dispose(Boolean disposing)
        {
            // Each plugin is killed inside its own try so that one failure, such as an already
            // exited process or a null entry, does not stop the others.
            base.Dispose(disposing);
            
            // 停止所有进程，并销毁进程对象
            foreach (var item in _ps)
            {
                try
                {
                    XTrace.WriteLine("杀死子进程 {0} {1}", item.Value.Id, item.Key);
                    item.Value.Kill();
                }
                catch { }
            }
            _ps.Clear();
            
            Stop("我要死了");
            
            StopDll();
        }

        public void Start()
        {
            var set = Setting2.Current;
            // An empty PluginListener setting leaves ListenerUri null rather than failing on an
            // empty NetUri.
            var uri = set.PluginListener.IsNullOrEmpty() ? null : new NetUri(set.PluginListener);

            // 创建服务器
            var svr = new DeviceServer
            {
                Name = "插件对接中心",
                Log = XTrace.Log,
                SessionLog = XTrace.Log,
                ListenerUri = uri,
                Manager = this
            };
            svr.Start();

            // The server is published only after Start returns, so an exception in Start leaves
            // DeviceUdpServer unchanged.
            DeviceUdpServer = svr;
        }

        private InfoResponse GetInfo()
        {
            var rs = new InfoResponse();

            // GetEntryAssembly can return null, for example under an unmanaged host; Name and
            // Version then stay unset.
            var asm = Assembly.GetEntryAssembly();
            if (asm != null)
            {
                var title = asm.GetCustomAttribute<AssemblyTitleAttribute>();
                if (title != null) rs.Name = title.Title;

                var attribute = asm.GetCustomAttribute<AssemblyFileVersionAttribute>();
                if (attribute != null) rs.Version = attribute.Version;
            }

            return rs;
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="reason">原因</param>
        public void Stop(String reason)
        {
            // The null-conditional call lets Stop run even when Start never ran or Stop already
            // ran.
            DeviceUdpServer?.Stop(reason);
            DeviceUdpServer = null;
        }

        public void StartAllPlugin()
        {
            // Runs on a pool thread so the caller is not blocked while plugins start one after
            // another.
            ThreadPoolX.QueueUserWorkItem(() => 
            {
                foreach (var plugin in PluginManagerTools.GetCfgData())
                {
                    // The BARCODE2019ID plugin is always skipped here, even when it is marked
                    // AutoStart.
                    if (plugin.ID == PluginManagerTools.BARCODE2019ID) continue;
                    if (plugin.AutoStart)
                    {
                        // Only plugins with a non-empty install path that exists on disk are
                        // started; the others are passed over without any log entry.
                        if (!plugin.InstallPath.IsNullOrEmpty() && File.Exists(plugin.InstallPath))
                        {
                            XTrace.WriteLine("自动启动插件：" + plugin.InstallPath);
                            StartPlugin(plugin.InstallPath);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 启动外部插件进程
        /// </summary>
        /// <param name="plugin"></param>
        public void StartPlugin(String plugin)
        {
            // 插件程序启动太早，尚未有主窗体时，进程结束，下次还想拉起该插件

            if (plugin.IsNullOrEmpty()) return;

            //如果进程字典中已存在，则不保存新的进程实例
            if (_ps.TryGetValue(plugin, out var p) && p != null && !p.HasExited)
                return;

            // Reached when there is no entry, a null entry or an exited process, so a plugin that
            // died is started again under the same key.
            XTrace.WriteLine("启动插件 {0}", plugin);

            var file = PathHelper.GetFullPath(plugin);
            // A missing file returns silently after the log line above, and nothing is stored, so
            // a later call checks again.
            if (File.Exists(file))
            {
                try
                {
                    // The working directory is set to the executable's own folder so the plugin
                    // resolves relative files from there. Process.Start can return null, and the
                    // stored null counts as not running on the next call.
                    p = Process.Start(new ProcessStartInfo(file)
                    {
                        WorkingDirectory = Path.GetDirectoryName(file)
                    });

                    //独立保存启动的进程实例
                    _ps[plugin] = p;

                    XTrace.WriteLine("启动插件：{0}", file);
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown; no entry is stored, so the next call
                    // tries again.
                    XTrace.WriteLine("启动插件失败：{0}", ex);
                }
            }
        }

        /// <summary>
        /// 启动外设处理器
        /// </summary>
        public void StartDll()
        {
            // After StopDll the field is normally null, so a fresh instance is created; if
            // StopDll's teardown threw first, the old instance stays and is reused.
            StopDll();

            if (_dll == null)
            {
                _dll = new DrarelorDll
                {
                    OnScan = OnScan,
                    OnAuth = OnAuth
                };
            }

            var file = PathHelper.GetFullPath("DrarelorDll.exe");
            // When the executable is missing, the DrarelorDll object stays in place but no process
            // is launched.
            if (!File.Exists(file)) return;

            var p = new Process()
            {
                StartInfo = new ProcessStartInfo(file)
                {
                    WorkingDirectory = Path.GetDirectoryName(file),
                    Arguments = "x",
                },
                EnableRaisingEvents = true
            };

            // Exceptions from Start go to the caller, and _p keeps its null value from StopDll.
            p.Start();

            _p = p;
        }

        public void StopDll()
        {
            try
            {
                // The bridge object and the process are handled in separate try blocks, so an
                // error while closing the object still lets the process be killed.
                var dll = _dll;
                if (dll != null)
                {
                    // Authorization is cleared before Dispose so the last status written is not
                    // authorized.
                    dll.WriteDeviceAuthorizationStatus(false);
                    dll.WriteFrmOrder("");//关闭程序时数据置空，避免接收超时重连写入旧数据
                    dll.Dispose();
                    _dll = null;
                }
            }
            catch(Exception ex)
            {
                XTrace.WriteException(ex);
            }

            try
            {
                if (_p != null)
                {
                    // The HasExited check avoids calling Kill on a process that is already gone.
                    if (!_p.HasExited) _p.Kill();
                    _p = null;
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// 授权
        /// </summary>
        /// <param name="sncode"></param>
        /// <param name="model"></param>
        /// <param name="manufacturer"></param>
        private void OnAuth(String sncode, String model, String manufacturer)
        {
            var device = DeviceHandler;
            if (device != null)
            {
                // 同一个设备不需要重复初始化
                if (DeviceKey != sncode || !Mandate)
                {
                    var asm = Setting.GetAssembly();

                    var entity = new InfoModel
                    {
                        Name = "启程智能云操作系统",
                        Version = asm.FileVersion,
                        Key = sncode,
                        Vendor = manufacturer,
                        Model = model,

                        Time = DateTime.Now.ToLong()
                    };

                    var rs = device.OnDeviceConnect(entity);
                    Mandate = rs;
                    // The exception goes back to the DrarelorDll caller. _dllInfo keeps its
                    // previous value and the status write below is not reached.
                    if (!rs) throw new Exception("授权失败！设备已禁用或未与框架端建立授权关系。");

                    _dllInfo = entity;
                }
            }

            var dll = _dll;
            // Status is written before the regex on every call, even when approval was skipped.
            dll.WriteDeviceAuthorizationStatus(true);            

            // 借机把正则发过去
            XTrace.WriteLine("正则：" + Info.Regex?.Cut(15));
            dll.WriteBillCodeRegularExpress(Info.Regex);
        }

        public void OnScan(String code, Double weight, String imagepath)
        {
            var scanHandler = ScanHandler;
            if (scanHandler == null) throw new ApiException(502, "没有设置扫描处理器");

            // A null code stays null after Trim.
            var msg = new BillModel()
            {
                Code = code?.Trim(),
                Weight = (Int32)(weight * 1000),
                Source = _dllInfo?.Name
            };

            var rs = scanHandler.OnDeviceScan(_dllInfo?.Name, msg);
            // Only a null result is an error here; any non-null result is discarded.
            if (rs == null) throw new Exception("返回值为空，无法向分拣平台发送储存信号");        
        }
    }
}
