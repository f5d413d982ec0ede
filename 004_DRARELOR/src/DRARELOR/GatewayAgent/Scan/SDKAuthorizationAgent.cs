/*
 * Asks the gateway whether SDK use is authorized for a user code and reduces the answer to one
 * boolean. Any missing data and any exception both give false.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.GatewayAgent.Scan
{
    /// <summary>
    /// 用于验证SDK是否已经授权
    /// </summary>
    public class SDKAuthorizationAgent
    {
        public bool IsAuthorization(string userCode)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                var result = Sandn.ConnectApi<DorbeLiaSdkAuthorizationQueryResponse>(new DorbeLiaSdkAuthorizationQueryRequest()
                {
                    UserCode = userCode
                });


                // The result is true only when the response and its ResultData exist, Status is 1,
                // and the login time is before EndTime. Every other case falls through to false.
                if (result != null && result.ResultData != null)
                {
                    if (result.ResultData.Status.GetValueOrDefault() == 1)
                    {
                        // A missing EndTime becomes DateTime.MinValue, which no login time is
                        // earlier than, so a missing end date means not authorized.
                        if (BaseSystemInfo.UserLogOnTime < result.ResultData.EndTime.GetValueOrDefault())
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {

                // Any exception is treated as not authorized and is not logged.
                return false;
            }
        }
    }
}
