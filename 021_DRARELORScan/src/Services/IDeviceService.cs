/*
 * Declares the contract a scan client's device service must meet: key and secret credentials, a
 * feature code, login state, a queue and a login-time dictionary, plus login and logout,
 * asynchronous reporting and acquiring, named configuration reads and writes, status monitoring,
 * command retrieval, and device find, search, bind and bind-check operations.
 */
using NewLife.Log;
using System.Collections.Generic;
using System;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Models.Device;

namespace DRARELOR.Scan.Services
{
    public interface IDeviceService
    {
        string DeviceKey { get; set; }
        string DeviceSecret { get; set; }
        /// <summary>
        /// Only a getter is declared, so callers cannot set login state through this interface.
        /// </summary>
        bool Logined { get; }
        //设备特征码
        string Feature { get; set; }

        Client.Services.IQueueService Queue { get; }

        /// <summary>
        /// 登录使用次数数据
        /// </summary>
        Dictionary<string, DateTime> TimeDic { get; set; }

        /// <summary>
        /// Both login and logout return plain object, so callers must cast or inspect the result
        /// themselves.
        /// </summary>
        object Login();
        object Logout(string reason);

        /// <summary>
        /// When id is omitted it is passed as 0.
        /// </summary>
        System.Threading.Tasks.Task ReportAsync(Int32 command, String args, String exeResult, Byte[] data, Int32 id = 0);
        System.Threading.Tasks.Task<DRARELOR.Scan.ClientData.Models.AcquireModel> AcquireAsync(String feature);

        /// <summary>
        /// 拉取配置文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <returns></returns>
        T GetConfig<T>(String name);

        /// <summary>
        /// 保存服务配置
        /// </summary>
        /// <param name="name"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        String SetConfig(String name, Object config);

        /// <summary>
        /// 监控扫描状态
        /// </summary>
        void MonitorStatus(Scan.Models.MonitorStatusModel m);

        /// <summary>
        /// 获取命令
        /// </summary>
        /// <returns></returns>
        List<Scan.Models.CommandModel> GetCommand();

        List<DeviceInfoVO> findDevice();

        List<DeviceInfoVO> searchDevice(DeviceSearchVO deviceSearch);

        bool bindDevice(DeviceBindParam deviceBind);

        /// <summary>
        /// Takes the same parameter type as bindDevice but returns a check result instead of a
        /// bool.
        /// </summary>
        DeviceCheckResult bindCheckDevice(DeviceBindParam deviceBind);
    }
}
