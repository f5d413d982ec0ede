/*
 * Wraps three device endpoints of an HTTP API client: login and logout are sent by POST, upgrade
 * by GET, each awaiting a typed response.
 */
using NewLife.Remoting;
using System.Threading.Tasks;
using NewLife.Log;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.Services {
    /// <summary>设备客户端</summary>
    public class ScanClient: ApiHttpClient {
        public ScanClient() {
            // Sends the client's log output to the shared XTrace log.
            Log = XTrace.Log;
        }

        /// <summary>登录</summary>
        /// <param name="inf"></param>
        /// <returns></returns>
        public async Task<DeviceLoginResponse> LoginAsync(DeviceLoginInfo inf) {
            return await PostAsync<DeviceLoginResponse>("Device/Login", inf);
        }

        /// <summary>退出</summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        public async Task<DeviceLoginResponse> LogoutAsync(string reason) {
            // The reason is wrapped in an anonymous object, so it is sent as a field named reason.
            return await PostAsync<DeviceLoginResponse>("Device/Logout", new {
                reason
            });
        }

        /// <summary>升级</summary>
        /// <returns></returns>
        public async Task<UpgradeResponse> UpgradeAsync(string channel) {
            // The channel goes as a named argument of the GET request.
            return await GetAsync<UpgradeResponse>("Device/Upgrade", new {
                channel
            });
        }
    }
}
