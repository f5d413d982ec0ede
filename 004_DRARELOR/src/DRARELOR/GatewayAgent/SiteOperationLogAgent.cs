/*
 * Reports site operations to the gateway. Every method sends a ZtSiteOperationLogRequest holding
 * the current user's company id and name from BaseSystemInfo.UserInfo, plus an operation type
 * string. Each request goes through a new DrarelorApiClient with the GatewayAccount credentials,
 * and the NetGatewayResponse is returned. The two scan methods share CollectScanOperationLog and
 * differ only in the type they pass. BaseSystemInfo.UserInfo must be populated before any call.
 */
using System;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DotNet.Utilities;

namespace DRARELOR.GatewayAgent
{
    public class SiteOperationLogAgent
    {
        /// <summary>
        /// 收集台附件图片补传操作日志
        /// </summary>
        public NetGatewayResponse CollectSiteOperationLog()
        {
            // If CompanyId is a non-numeric string, Convert.ToInt64 throws. There is no catch
            // here, so the exception reaches the caller. A null string gives SiteId 0.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey).ConnectApi<NetGatewayResponse>(new ZtSiteOperationLogRequest()
            {
                SiteId = Convert.ToInt64(BaseSystemInfo.UserInfo.CompanyId),
                SiteName = BaseSystemInfo.UserInfo.CompanyName,
                OpeType = "PictureReceive"
            });
            return result;
        }

        /// <summary>
        /// 收集离线登录日志
        /// </summary>
        public NetGatewayResponse CollectOffLineLogonLog()
        {
            // The same request shape as above, only with a different OpeType.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey).ConnectApi<NetGatewayResponse>(new ZtSiteOperationLogRequest()
            {
                SiteId = Convert.ToInt64(BaseSystemInfo.UserInfo.CompanyId),
                SiteName = BaseSystemInfo.UserInfo.CompanyName,
                OpeType = "OffLineLogon"
            });
            return result;
        }

        /// <summary>
        /// 收集问题件扫描操作日志（有线巴枪扫描的问题件页签打开时）
        /// </summary>
        public NetGatewayResponse CollectWTJScanOperationLog()
        {
            return CollectScanOperationLog("WTJScan");
        }

        /// <summary>
        /// 收集留仓件扫描操作日志（有线巴枪扫描的留仓件页签打开时）
        /// </summary>
        public NetGatewayResponse CollectLCScanOperationLog()
        {
            return CollectScanOperationLog("LCScan");
        }

        /// <summary>
        /// opeType is sent exactly as passed. The gateway receives whatever string the caller
        /// chooses.
        /// </summary>
        private NetGatewayResponse CollectScanOperationLog(string opeType)
        {
            return new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey).ConnectApi<NetGatewayResponse>(new ZtSiteOperationLogRequest()
            {
                SiteId = Convert.ToInt64(BaseSystemInfo.UserInfo.CompanyId),
                SiteName = BaseSystemInfo.UserInfo.CompanyName,
                OpeType = opeType
            });
        }
    }
}
