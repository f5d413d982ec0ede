/*
 * Reads and saves the channel permission state that decides whether scan handling is enabled.
 * QueryDisableHandle fetches a user's Enabled flag. SaveScanDisableHandle pushes a flag for a
 * given user and operator. SaveScanDisableUser sends the current login's user and site details
 * together with a province. Each call builds its own DrarelorApiClient from GatewayAccount, and
 * every method turns exceptions into false, so false can mean the channel is off, the call failed,
 * or the gateway could not be reached.
 */
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DRARELOR.Platform.API;
using DotNet.Utilities;

namespace DRARELOR.GatewayAgent
{
    public class ScandisableHandleAgent
    {
        /// <summary>
        /// 查询通道权限状态
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns> true开启  false关闭
        public bool QueryDisableHandle(string userCode)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                var result = Sandn.ConnectApi<DorbeLiaDisableHandleResponse>(new DorbeLiaDisableHandleRequest()
                {
                    UserCode = userCode
                });


                // A null response or a missing ResultData returns false, which is the same value
                // as a closed channel.
                if (result != null && result.ResultData != null)
                {
                    return result.ResultData.Enabled;
                }
                return false;

            }
            catch (Exception ex)
            {
                // The failure goes to the trace listeners with the user code, not to LogUtil, and
                // the method then falls back to false.
                System.Diagnostics.Trace.TraceError("QueryDisableHandle failed for user " + userCode + ": " + ex);
                return false;
            }
        }
        /// <summary>
        /// 同步通道数据
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="siteCode"></param>
        /// <param name="enabled"></param>
        /// <param name="operators"></param>
        /// <returns></returns>
        public bool SaveScanDisableHandle(string userCode, string siteCode, bool enabled, string operators)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // The caller supplies user, site, flag and operator directly; nothing is read from
                // the current login.
                var result = Sandn.ConnectApi(new ZtSaveDisableHandleRequest()
                {
                    UserCode = userCode,
                    SiteCode = siteCode,
                    Enabled = enabled,
                    Operator = operators
                });
                // Success requires ResultValue to be exactly "True". Any other value, including
                // null, returns false.
                if (result.ResultValue == "True")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is neither logged nor rethrown.
                return false;
            }

        }

        /// <summary>
        /// 同步通道数据
        /// </summary>
        /// <param name="provinceid"></param>
        /// <param name="provincename"></param>
        /// <returns></returns>
        public bool SaveScanDisableUser(string provinceid, string provincename)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // Every identity field comes from BaseSystemInfo.UserInfo, and the same user code
                // fills both UserCode and Operator. Only the province values come from the caller.
                var result = Sandn.ConnectApi(new ZtSaveDisableUserRequest()
                {
                    UserCode = BaseSystemInfo.UserInfo.Code,
                    SiteCode = BaseSystemInfo.UserInfo.CompanyCode,
                    SiteName = BaseSystemInfo.UserInfo.CompanyName,
                    ProvinceId = provinceid,
                    ProvinceName = provincename,
                    Operator = BaseSystemInfo.UserInfo.Code
                });
                if (result.ResultValue == "True")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // As in SaveScanDisableHandle, the exception is dropped silently and the result is
                // false.
                return false;
            }

        }
    }
}
