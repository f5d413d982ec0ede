using System;
using NewLife;
using NewLife.Log;
using NewLife.Model;
using NewLife.Threading;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.ClientData.Services.Subscribe
{
    /// <summary>
    /// 订阅服务端下发给本设备的命令（设备接口 GetCommand），按命令类型执行。
    /// </summary>
    public class SubscribeCommandService
    {
        public IDeviceService DeviceService { get; set; }
        public IBasicDataService BasicService { get; set; }
        public IDeviceManager DeviceManager { get; set; }
        public IScanService ScanService { get; set; }

        private TimerX _timer;

        /// <summary>容器中登记的实例</summary>
        public static SubscribeCommandService Instance() => ObjectContainer.Provider.GetService<SubscribeCommandService>();

        /// <summary>开始定时拉取命令</summary>
        public void Init()
        {
            if (_timer != null) return;
            _timer = new TimerX(Pull, null, 5_000, 60_000) { Async = true };
        }

        private void Pull(Object state)
        {
            var cmds = DeviceService?.GetCommand();
            if (cmds == null) return;
            foreach (var cmd in cmds)
            {
                if (Enum.TryParse(cmd.Command, true, out CommandActionEnum action))
                    DoAction(action, cmd.Argument, cmd.Id);
                else
                    XTrace.WriteLine("未知命令：{0} {1}", cmd.Command, cmd.Argument);
            }
        }

        /// <summary>执行一条命令</summary>
        public void DoAction(CommandActionEnum action, String argument, Int32 id)
        {
            XTrace.WriteLine("执行命令[{0}]：{1} {2}", id, action, argument);
            switch (action)
            {
                case CommandActionEnum.UpgradeTime:
                    var period = argument.ToInt();
                    if (period > 0) ScanService?.SetTimer(period);
                    break;
                default:
                    break;
            }
        }
    }
}
