/*
 * Wraps a device-management HTTP API in typed async calls on NewLife's ApiHttpClient: login,
 * logout with a reason, and an upgrade query by channel. Each method sends one request and returns
 * the server reply mapped to a response model.
 */
using NewLife.Log;
using NewLife.Remoting;
using System;
using System.Threading.Tasks;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.Services
{
    /// <summary>
    /// Core HTTP客户端扩展
    /// </summary>
    public class ScanCoreHttpClient : ApiHttpClient
    {
        /// <summary>实例化</summary>
        public ScanCoreHttpClient()
        {
            // Sends this client's request logging to the global XTrace log.
            Log = XTrace.Log;
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="inf"></param>
        /// <returns></returns>
        public async Task<DeviceLoginResponse> LoginAsync(DeviceLoginInfo inf)
        {
            // The whole login info object is posted as the request body.
            return await PostAsync<DeviceLoginResponse>("/Common/Device/Login", inf);
        }

        /// <summary>
        /// 登出
        /// </summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        public async Task<DeviceLoginResponse> LogoutAsync(string reason)
        {
            // The anonymous object sends the reason as one field named reason.
            return await PostAsync<DeviceLoginResponse>("/Common/Device/Logout", new { reason });
        }

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public async Task<UpgradeResponse> UpgradeAsync(String channel)
        {
            // Uses GET, passing channel as a single named argument.
            return await GetAsync<UpgradeResponse>("/Common/Device/Upgrade", new { channel });
        }
    }
}
