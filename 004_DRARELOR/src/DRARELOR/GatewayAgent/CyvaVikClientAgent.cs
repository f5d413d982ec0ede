/*
 * Sends a login or logout record to the gateway. CollectInfo builds a ZtClientLogAddRequest from
 * the caller's values and adds an OS name from GetOSystem. It sends the request through a new
 * DrarelorApiClient with the GatewayAccount credentials. The call is fire-and-forget: the response
 * is thrown away, and any exception is written to the log instead of reaching the caller. A failed
 * number conversion is handled the same way.
 */
using System;
using DotNet.Business;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 中台客户端
    /// </summary>
    public class CyvaVikClientAgent
    {
        /// <summary>
        /// Windows2000
        /// </summary>
        private const string Windows2000 = "5.0";
        /// <summary>
        /// WindowsXp
        /// </summary>
        private const string WindowsXP = "5.1";
        /// <summary>
        /// Win2003
        /// </summary>
        private const string Windows2003 = "5.2";
        /// <summary>
        /// WindowsVista
        /// </summary>
        private const string WindowsVista = "6.0";
        /// <summary>
        /// Windows7
        /// </summary>
        private const string Windows7 = "6.1";
        /// <summary>
        /// Windows8
        /// </summary>
        private const string Windows8 = "6.2";
        /// <summary>
        /// Windows8.1
        /// </summary>
        private const string Windows81 = "6.3";
        /// <summary>
        /// Windows10
        /// </summary>
        private const string Windows10 = "10.0";

 

        /// <summary>
        /// 收集登录及登出日志信息
        /// </summary>
        /// <param name="mac">mac地址</param>
        /// <param name="appVersion">系统版本</param>
        /// <param name="userId">用户id</param>
        /// <param name="userName">用户名</param>
        /// <param name="companyId">网点Id</param>
        /// <param name="companyName">网点名称</param>
        /// <param name="appType">系统类型 cyvavik/platform </param>
        public void CollectInfo(string mac, string appVersion, string userId, string userName, string companyId, string companyName, string appType = "cyvavik")
        {
            try
            {
                // Convert.ToInt64 turns a null userId or companyId into 0. A non-numeric string
                // such as "abc" throws FormatException before anything is sent, and the catch
                // below only logs it.
                new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                    .ConnectApi<NetGatewayResponse>(new ZtClientLogAddRequest()
                    {
                        Mac = mac,
                        AppVersion = appVersion,
                        OsVersion = GetOSystem(),
                        UserID = Convert.ToInt64(userId),
                        UserName = userName,
                        CompanyID = Convert.ToInt64(companyId),
                        CompanyName = companyName,
                        AppType = appType
                    });
            }
            catch (Exception exception)
            {
                // The failure is logged at Info level only. A caller cannot tell that the record
                // was not delivered.
                XLogHelper.WriteLine($"{exception}", LogLevelEnum.Info);
            }
        }

        private string GetOSystem()
        {
            // Builds a "major.minor" key from Environment.OSVersion and matches it against the
            // constants above. For example, Major 6 and Minor 1 give "6.1", which returns
            // "Windows7".
            switch (System.Environment.OSVersion.Version.Major.ToString() + "." + System.Environment.OSVersion.Version.Minor.ToString())
            {
                case Windows2000:
                    return "Windows2000";
                case WindowsXP:
                    return "WindowsXP";
                case Windows2003:
                    return "Windows2003";
                case WindowsVista:
                    return "WindowsVista";
                case Windows7:
                    return "Windows7";
                case Windows8:
                    return "Windows8";
                case Windows81:
                    return "Windows8.1";
                case Windows10:
                    return "Windows10";
                default:
                    // Any version not listed, such as a later or server-only minor number, gives
                    // an empty OsVersion in the request.
                    return string.Empty;
            }
        }

    }
}
