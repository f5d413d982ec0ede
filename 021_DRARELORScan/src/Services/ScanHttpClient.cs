/*
 * Wraps ApiHttpClient with three device calls: login, logout and the upgrade check. Each awaits a
 * single request to a relative action path and returns the response typed as the given model.
 */
using NewLife.Remoting;
using System;
using System.Threading.Tasks;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.Services
{
    /// <summary>
    /// 第三方只调用上传下载接口
    /// </summary>
    public class ScanHttpClient : ApiHttpClient
    {
        public ScanHttpClient()
        {
            // Routes the base client's logging to the shared XTrace log from construction on.
            Log = NewLife.Log.XTrace.Log;
        }

        /// <summary>
        /// 设备登录
        /// </summary>
        /// <param name="inf"></param>
        /// <returns></returns>
        public async Task<Models.DeviceLoginResponse> LoginAsync(Models.DeviceLoginInfo inf)
        {
            return await PostAsync<Models.DeviceLoginResponse>("device/login", inf);
        }

        /// <summary>
        /// 设备退出
        /// </summary>
        /// <param name="reason">退出原因</param>
        /// <returns>退出响应结果</returns>
        public async Task<Models.DeviceLoginResponse> LogoutAsync(string reason)
        {
            // Logout posts an anonymous object, so the body carries the value under the name
            // reason; the upgrade check does the same with channel over GET.
            return await PostAsync<Models.DeviceLoginResponse>("device/logout", new { reason });
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="channel">渠道</param>
        /// <returns>升级响应结果</returns>
        public async Task<Models.UpgradeResponse> UpgradeAsync(string channel)
        {
            return await GetAsync<Models.UpgradeResponse>("device/upgrade", new { channel });
        }
    }
}
