/*
 * Runs the client's startup sequence: PreCheck records the software version, Init tidies log and
 * upgrade files and may run an update and exit, and SetupService builds the shared services,
 * registers them in ObjectContainer and hands them to the main form. After the factory finishes
 * initialising, DeviceLogin signs the device in; if that fails it keeps a single background loop
 * retrying on a timer. Only after a successful login does it build the service provider, load
 * remote settings, offer an upgrade and start the device manager. loginTask and deviceLoginTimer
 * are static state shared by the first login call and every retry.
 */
using System;
using DRARELOR.Scan.ClientData.Services.Subscribe;
using NewLife;
using System.IO;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Services.Log;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.Update;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;
using NewLife.Configuration;
using NewLife.Log;
using NewLife.Model;
using NewLife.Remoting;
using NewLife.Threading;
using NewLife.Xml;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Services
{
    public static class ProgramService
    {
        /// <summary>
        /// Null until the first failed login; once set, later failures reuse the running loop
        /// instead of starting another.
        /// </summary>
        static Task loginTask = null;

        /// <summary>
        /// Restarted before the first login and after each retry; the loop in DeviceLogin retries
        /// only when this reports a timeout.
        /// </summary>
        static CustomizeTimer deviceLoginTimer = new CustomizeTimer();
        /// <summary>
        /// Interval passed to deviceLoginTimer.Start before each login attempt.
        /// </summary>
        static int Login_Expired = 5000;

        public static void PreCheck()
        {
            // Version comes first from the assembly file version, then from the saved config, then
            // from the fixed fallback. It is always written back and saved, so the config matches
            // what GlobalCfg reports.
            var version = Setting.GetAssembly()?.FileVersion;
            var config = XmlConfig<Setting>.Current;
            if (version.IsNullOrEmpty())
            {
                version = config.SoftVersion;
                if (version.IsNullOrEmpty()) version = "4.8.9625";
            }

            config.SoftVersion = version;
            config.Save();

            GlobalCfg.SetSoftVersion(version);

            XTrace.WriteLine("SoftVersion=" + version);
        }

        public static void Init(String[] args)
        {
            try
            {
                VenusService.PreHotAsync();

                var config = Config<NewLife.Setting>.Current;
                // Only the values 0 and 100 are replaced with 500; any other value set in the
                // config is kept.
                if (config.LogFileBackups == 0 || config.LogFileBackups == 100)
                {
                    config.LogFileBackups = 500;
                    config.Save();
                }

                BackupHelper.RemoveFile(PathHelper.GetFullPath("Upgrade"));

                UpgradeUtils.CopyUpdateFiles();
                // Runs the update check only when there are no arguments. A restart from
                // CheckUpgrade passes "-upgrade", so it skips this step.
                if (args.Length < 1)
                {
                    var updService = new UpdateService();
                    var setting = XmlConfig<Setting>.Current;
                    var result = updService.ProcessUpdate(GlobalCfg.SoftVersion, setting.SiteCode, setting.UserCode, setting.ProvinceID, setting.CityID);
                    // A true result ends the process at once, so no form or service is built after
                    // an update.
                    if (result)
                    {
                        Environment.Exit(Environment.ExitCode);
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        public static void SetupService(MainFormNew frm, DateTime dt)
        {
            /* 以下用于维护实体中心服务 */
            var container = ObjectContainer.Current;

            /* 构建 ServiceFactory */
            var factory = new ServiceFactory();
            container.AddSingleton<IServiceFactory>(factory);

            /* 构建 DeviceService */
            var device = new DeviceService
            {
                ProductKey = "<product-key>",
                ProductSecret = "<product-secret>"
            };
            // Seeds the device's time table with the start time passed in under the shared device
            // key.
            device.TimeDic[DeviceInfo.MyKey] = dt;
            container.AddSingleton<IDeviceService>(device);

            /* 构建 CommonCheckService */
            var checkService = new CommonCheckService(factory);
            container.AddSingleton<ICommonCheckService>(checkService);

            /* 构建 ScanDbService */
            var dbService = new ScanDBService(factory);
            container.AddSingleton<IScanService>(dbService);

            /* 构建 UserService */
            var userService = new UserService(factory);
            container.AddSingleton<IUserService>(userService);

            /* 构建 BasicService */
            var basic = new BasicDataService(factory);
            container.AddSingleton<IBasicDataService>(basic);

            /* 构建 CommonService */
            var commonService = new CommonService(factory);
            container.AddSingleton<ICommonService>(commonService);

            /* 构建 DeviceManager */
            var deviceManager = new DeviceManager { DeviceHandler = frm };
            container.AddSingleton<IDeviceManager>(deviceManager);

            var subscribeService = new SubscribeCommandService
            {
                DeviceService = device,
                BasicService = basic,
                DeviceManager = deviceManager,
                ScanService = dbService,
            };
            container.AddSingleton(subscribeService);

            /* 构建 日志 */
            var logService = new DrarelorLogService(factory);
            container.AddSingleton(logService);

            /* 星网车辆 */
            var truckService = new StarTruckService(factory);
            container.AddSingleton(truckService);

            /* 单号识别功能 */
            var ztCheckService = new ZTCheckService(factory);
            container.AddSingleton<IZTCheckService>(ztCheckService);

            // These delegates are wired before the InitAsync continuation can call DeviceLogin, so
            // the device reaches the factory's clients and status through them.
            device.GetClient = factory.GetClient;
            device.GetCoreClient = factory.GetCoreClient;
            device.SetStatus = factory.SetStatus;

            /* 初始化 当前场地 和 监听器 */
            factory.InitAsync().ContinueWith(s =>
            {
                // The timer is started before the first attempt, so a retry waits a full interval
                // even if this attempt fails at once.
                deviceLoginTimer.Start(Login_Expired);
                /* 连接并登录设备接口 */
                DeviceLogin(factory, device, deviceManager);
            });

            frm.Factory = factory;
            frm.User = userService;
            frm.Basic = basic;
            frm.Scan = dbService;
            frm.DeviceService = device;
            frm.CommonService = commonService;
            frm.CommonCheckService = checkService;

            frm.DeviceManager = deviceManager;

            /* 替换全局日志 Log 为 日志服务 */
            XTrace.Log = logService;

            // Disposes the device manager first and the factory last, reversing the order in which
            // they depend on each other.
            Application.ApplicationExit += (send, e) =>
            {
                XTrace.WriteLine("Application.ApplicationExit");
                deviceManager.TryDispose();
                basic.TryDispose();
                userService.TryDispose();
                dbService.TryDispose();
                device.TryDispose();
                factory.TryDispose();
            };
        }

        public static void DeviceLogin(IServiceFactory fact, DeviceService device, IDeviceManager deviceManager)
        {
            /* 连接并登录设备接口 */

            var setting = XmlConfig<Setting>.Current;
            // Start time for the cost measured in the finally block, which runs whether the login
            // succeeds or throws.
            var dt = DateTime.Now;

            XTrace.WriteLine("Login");
            fact.SetStatus(false, "登录中");
            try
            {
                device.DeviceKey = setting.DeviceKey;
                device.DeviceSecret = setting.DeviceSecret;
                device.SiteCode = setting.SiteCode;
                device.Login();

                fact.SetStatus(true, "设备 " + device.DeviceKey);

                // Login can change the key and secret. The new pair is saved only when it differs,
                // and the save is not awaited.
                if (device.DeviceKey != setting.DeviceKey || device.DeviceSecret != setting.DeviceSecret)
                {
                    setting.DeviceKey = device.DeviceKey;
                    setting.DeviceSecret = device.DeviceSecret;
                    setting.SaveAsync();
                }
            }
            catch (ApiException ex)
            {
                XTrace.WriteException(ex);

                // The server's numeric codes each get their own status text; any other code shows
                // the innermost exception's message.
                switch (ex.Code)
                {
                    case 10:
                        fact.SetStatus(false, "设备唯一码未授权");
                        break;
                    case 12:
                        fact.SetStatus(false, "获取最新网点编码失败");
                        break;
                    case 99:
                        fact.SetStatus(false, "未绑定扫描枪");
                        break;
                    default:
                        fact.SetStatus(false, "登录异常 " + ex.GetTrue().Message);
                        break;
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

                var ex2 = ex.GetTrue();
                var msg = ex2.Message;
                // Socket and HTTP failures are reduced to a generic server-side message, and a
                // name-resolution failure becomes a hint to check the network.
                if (ex2 is System.Net.Sockets.SocketException || ex2 is System.Net.Http.HttpRequestException) msg = "服务端异常";
                if (msg.Contains("未能解析此远程名称")) msg = "连接服务器地址失败，请检測网络连通情况";
                fact.SetStatus(false, "登录异常 " + msg);
            }
            finally
            {
                var ms = (Int32)(DateTime.Now - dt).TotalMilliseconds;
                device.TraceCost("获取Information", ms);
                XTrace.WriteLine($"耗时 {ms}ms");
            }

            // On failure this call returns here. The retry loop calls DeviceLogin again from its
            // own thread, and because loginTask is already set, that nested call never starts a
            // second loop.
            if (!device.Logined)
            {
                if (loginTask.IsNull())
                {
                    loginTask = Task.Factory.StartNew(() =>
                    {
                        while (true)
                        {
                            // After a successful retry, the nested DeviceLogin call has already
                            // done the post-login steps below, so the loop only has to stop.
                            if (device.Logined)
                                break;

                            if (deviceLoginTimer.IsTimeout())
                            {
                                DeviceLogin(fact, device, deviceManager);
                                deviceLoginTimer.Start(Login_Expired);
                            }

                            // A short sleep keeps the polling loop from spinning a core while it
                            // waits for the timer.
                            System.Threading.Thread.Sleep(10);
                        }
                    }, TaskCreationOptions.LongRunning);
                }

                return;
            }

            // The provider is built only after a successful login, so the registrations made in
            // SetupService are complete by then.
            ObjectContainer.Current.BuildServiceProvider();

            // Config and upgrade failures are logged and swallowed, so the device manager below
            // still starts.
            try
            {
                ProgramService.RefreshConfig(device);
                CheckUpgrade(device, fact);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            /* 智能秤可以不接入 */
            if (deviceManager != null)
            {
                // The device key is copied into the manager before it starts, and the start is
                // queued so the login thread is not blocked.
                deviceManager.Info.Key = device.DeviceKey;

                ThreadPoolX.QueueUserWorkItem(() =>
                {
                    deviceManager.Start();
                });
            }
        }

        public static void RefreshConfig(IDeviceService device)
        {
            // When no "client-hwf" config exists, a default Setting2 is created and pushed to the
            // device under "Scan". Init runs before the object is published as Current.
            var cfg = device.GetConfig<Setting2>("client-hwf");
            if (cfg != null) XTrace.WriteLine("GetConfig " + JsonNetHelper.SerializeObject(cfg));

            /* 兼容旧框架 */
            if (cfg == null)
            {
                XTrace.WriteLine("Compatible Old Config");
                cfg = new Setting2();
                device.SetConfig("Scan", cfg);
            }

            cfg.Init();
            Setting2.Current = cfg;

            // The scale settings fall back in turn: the new key, the old key, the current
            // in-memory instance, then a fresh default. They are pushed under "Scale" only when
            // the new key is missing.
            var cfg2 = device.GetConfig<WeigherSetting>("client-hwf-scale");
            if (cfg2 == null)
            {
                cfg2 = device.GetConfig<WeigherSetting>("client-hwf-scale-old");
                if (cfg2 == null)
                {
                    cfg2 = DRARELOR.Scan.ClientData.Devices.WeigherSetting.Current ?? new WeigherSetting();
                }
                device.SetConfig("Scale", cfg2);
            }

            WeigherSetting.Current = cfg2;
        }

        private static void CheckUpgrade(DeviceService device, IServiceFactory factory)
        {
            var set = XmlConfig<Setting>.Current;
            // A null result means there is no upgrade for the configured channel, and nothing else
            // happens.
            var up = device.Upgrade(set.Channel);
            if (up != null)
            {
                var msg = $"发现{(up.Force ? "强制更新" : "")}新版本 v{up.Version}";
                var detail = up.Description ?? "";
                var ok = false;
                // Forced upgrades are applied without asking; otherwise a Yes/No box decides, with
                // the question added to the description.
                if (up.Force)
                {
                    ok = device.ProcessUpgrade(up);
                }
                else
                {
                    detail += "\r\n\r\n是否现在更新？";
                    if (MessageBox.Show(detail, msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) ok = device.ProcessUpgrade(up);
                }

                // After a successful upgrade the app relaunches itself with "-upgrade", so Init
                // skips its update check, and then this instance exits.
                if (ok)
                {
                    System.Diagnostics.Process.Start(Application.ExecutablePath, "-upgrade");
                    Application.Exit();
                }
            }
        }
    }
}
