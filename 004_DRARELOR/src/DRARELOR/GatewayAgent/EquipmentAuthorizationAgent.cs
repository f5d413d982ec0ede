/*
 * Talks to the gateway about device authorization by serial number: it looks up the authorization
 * for a device, registers a serial number and checks a scanned code. Each method opens its own
 * DrarelorApiClient with GatewayAccount credentials and sends a single request. The two boolean
 * methods read success from the ResultValue string, which must equal "True" exactly. They handle
 * failure differently: SaveAuthorizationSn logs the error and returns false, while
 * AuthorizationQuery and ScanAuthorizationSn log it and rethrow.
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
    /// <summary>
    /// 设备授权码认证
    /// </summary>
    public class EquipmentAuthorizationAgent
    {


        /// <summary>
        /// 根据设备编号查询授权
        /// </summary>
        /// <param name="sncode"></param>
        /// <param name="model"></param>
        /// <param name="manufacturer"></param>
        /// <param name="sitecode"></param>
        /// <returns></returns>
        public string AuthorizationQuery(string sncode, string model, string manufacturer, string sitecode)
        {
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // Serial number, model, manufacturer and site code are all passed through
                // unchanged. The caller receives only the ResultValue string.
                var result = Sandn.ConnectApi<NetGatewayResponse>(new DorbeLiaAuthorizationQueryRequest()
                {
                    SnCode = sncode,
                    Model = model,
                    Manufacturer = manufacturer,
                    SiteCode = sitecode
                });

                return result.ResultValue;
            }
            catch (Exception ex)
            {

                // The error is logged and rethrown, so a failed lookup never returns a value.
                LogUtil.WriteException(ex);
                throw;
            }
        }

        /// <summary>
        /// 保存设备授权sn码
        /// </summary>
        /// <param name="sncode"></param>
        /// <returns></returns>
        public bool SaveAuthorizationSn(string sncode)
        { 
            try
            {
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                // ConnectApi is called here without a response type argument, and only ResultValue
                // is read from what it returns.
                var result = Sandn.ConnectApi(new ZtsaveAuthorizationSnRequest()
                {
                    SnCode = sncode
                });
                // The comparison is ordinal and case-sensitive, so "true", "TRUE" or a null value
                // all give false.
                if (result.ResultValue== "True")
                {
                    return true;
                }
                else { 
                return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees the same false for a
                // network failure and for a refused save.
                LogUtil.WriteException(ex);
                return false;
            }
        }




        /// <summary>
        /// 扫描授权码验证
        /// </summary>
        /// <param name="sncode"></param>
        /// <returns></returns>
        public bool ScanAuthorizationSn(string sncode)
        {
            try
            { 
                var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
                var result = Sandn.ConnectApi<ScanAuthorizationSnReponse>(new DorbeliaAuthorizationSnRequest()
                {
                    SnCode = sncode
                });
                // Success again depends only on ResultValue being exactly "True". Other fields of
                // ScanAuthorizationSnReponse are not read.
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

                // Unlike SaveAuthorizationSn, a failed check rethrows the exception instead of
                // returning false.
                LogUtil.WriteException(ex);
              throw;
            }
        }





    }
}
