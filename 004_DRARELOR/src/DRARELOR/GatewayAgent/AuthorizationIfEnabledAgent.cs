/*
 * Wraps three gateway calls that save, query and update a per-site, per-province setting for
 * whether security-scanner authorization is enabled. Each method builds a new DrarelorApiClient
 * from the shared GatewayAccount.AppId and AppKey and sends one request. The save call takes site
 * code, site name and modifying staff from the logged-in user in BaseSystemInfo.UserInfo. The
 * update call takes site and province from its arguments and only the staff code from the user.
 * Every method rethrows any exception after recording it, so callers must handle failures
 * themselves.
 */
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DRARELOR.Platform.API;
using DotNet.Utilities;

namespace DRARELOR.GatewayAgent
{   /// <summary>
    /// 是否启用安检仪授权
    /// </summary>
    public class AuthorizationIfEnabledAgent
    {
        /// <summary>
        ///  是否启用安检仪授权保存
        /// </summary>
        /// <param name="provinceid"></param>
        /// <param name="provincename"></param>
        /// <returns></returns>
        public string SaveAuthorizationEnabled(string provinceid, string provincename)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // Site code, site name and modifier come from the current login, so
                // BaseSystemInfo.UserInfo must be filled before this runs. ModifyTime is the local
                // clock, not UTC.
                var result = Sandn.ConnectApi<NetGatewayResponse>(new ZtSaveAuthorizationConfigRequest()
                {
                    SiteCode = BaseSystemInfo.UserInfo.CompanyCode,
                    SiteName = BaseSystemInfo.UserInfo.CompanyName,
                    ProvinceId = provinceid,
                    ProvinceName = provincename,
                    ModifyTime = DateTime.Now,
                    ModifyStaff = BaseSystemInfo.UserInfo.Code
                });

                // Only the ResultValue string reaches the caller, and it is returned without
                // checking the response status.
                return result.ResultValue;
            }
            catch (Exception ex)
            {

                // The exception is written to the log file and then rethrown with its original
                // stack trace.
                LogUtil.WriteException(ex);
                throw;
            }
        }

        /// <summary>
        /// 是否启用安检仪授权查询
        /// </summary>
        /// <param name="provinceid"></param>
        /// <param name="sitecode"></param>
        /// <returns></returns>
        public ZtQueryAuthorizationConfigItem[] QueryAuthorizationEnabled(string sitecode,string provinceid)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // The method takes sitecode first and provinceid second, the reverse of the order
                // in the save method's parameters.
                var result = Sandn.ConnectApi<ZtQueryAuthorizationConfigResponse>(new ZtQueryAuthorizationConfigRequest()
                {
                    SiteCode = sitecode,
                    ProvinceId = provinceid
                });


                // ResultData is handed back as is, without checking the response status.
                return result.ResultData;
            }
            catch (Exception ex)
            {

                // This method writes the error to the console instead of LogUtil, then rethrows
                // it.
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// 是否启用安检仪授权修改
        /// </summary>
        /// <param name="provinceid"></param>
        /// <param name="sitecode"></param>
        /// <returns></returns>
        public NetGatewayResponse UpdateAuthorizationEnabled(string sitecode, string sitename,string provinceid,string provincename, bool initiatemode)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // InitiateMode carries the on/off choice being stored. ModifyStaff still reads
                // BaseSystemInfo.UserInfo even though the site values come from the arguments.
                var result = Sandn.ConnectApi<NetGatewayResponse>(new ZtUpdateAuthorizationConfigRequest()
                {
                    SiteCode = sitecode,
                    SiteName=sitename,
                    ProvinceId = provinceid,
                    ProvinceName=provincename,
                    InitiateMode= initiatemode,
                    ModifyTime = DateTime.Now,
                    ModifyStaff = BaseSystemInfo.UserInfo.Code
                });


                // The whole NetGatewayResponse is returned, so the caller can read its status as
                // well as its value.
                return result;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex);
                throw;
            }
        }


    }
}
