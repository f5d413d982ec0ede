/*
 * Wraps the scan server's device endpoints in a NewLife ApiHttpClient: login, logout and heartbeat
 * are POSTs, and upgrade information is a GET carrying the release channel as an argument. Each
 * method awaits the base client's call and returns the typed response unchanged, so addresses,
 * timeouts and the token come from however the client instance was configured.
 */
using System.Threading.Tasks;
using NewLife.Xml;
using DRARELOR.Scan.Models;
using NewLife.Reflection;
using System.Net.Http;
using System;
using NewLife.Log;
using NewLife.Remoting;
using DRARELOR.Scan.Utilities;
using NewLife;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.GatewayAgent.Services
{
    /// <summary>扫描服务端客户端</summary>
	public class ScanClient : ApiHttpClient
    {
        public ScanClient()
        {
            // Sends the base client's request logging to the process-wide XTrace log.
            Log = XTrace.Log;
        }

        /// <summary>设备登录</summary>
        /// <param name="inf">设备登录资料</param>
        /// <returns></returns>
        public async Task<DeviceLoginResponse> LoginAsync(DeviceLoginInfo inf)
        {
			return await PostAsync<DeviceLoginResponse>("Device/Login", inf);
        }

        /// <summary>设备登出</summary>
        /// <returns></returns>
        public async Task<DeviceLoginResponse> LogoutAsync()
        {
			return await PostAsync<DeviceLoginResponse>("Device/Logout", null);
        }

        /// <summary>设备心跳</summary>
        /// <param name="inf">设备心跳</param>
        /// <returns></returns>
        public async Task<DevicePingResponse> PingAsync(DevicePingInfo inf)
        {
			return await PostAsync<DevicePingResponse>("Device/Ping", inf);
        }

        /// <summary>取升级信息</summary>
        /// <param name="channel">发布通道</param>
        /// <returns></returns>
        public async Task<UpgradeResponse> UpgradeAsync(String channel)
        {
			return await GetAsync<UpgradeResponse>("Device/Upgrade", new { channel });
        }
    }
}
