/*
 * Records and checks site detection logs for scanning devices through the gateway.
 * ScanDetectionLogAdd sends device, manufacturer, contact and status details for a user code.
 * ScanDetectionLogIsHaving asks whether such a log already exists for that user code. Neither
 * method catches exceptions, so transport errors reach the caller; a failed status is only written
 * to the info log.
 */
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DRARELOR.Platform.API;

namespace DRARELOR.GatewayAgent
{   /// <summary>
    /// 网点检测记录
    /// </summary>
    public class ScanDetectionLogAgent
    {
        /// <summary>
        /// 新增网点检测记录 
        /// </summary>
        /// <param name="deviceNo"></param> 设备编号
        /// <param name="manufacturer"></param> 设备厂商
        /// <param name="buyTime"></param> 购买时间
        /// <param name="userCode"></param> 工号
        /// <param name="manufacturerContact"></param> 营销负责人
        /// <param name="manufacturerContactMobile"></param> 营销负责人电话
        /// <param name="status"></param>是否禁用
        /// <returns></returns>
        public NetGatewayResponse ScanDetectionLogAdd(string userCode, int status, DateTime? buyTime = null, string deviceNo = "", string manufacturer = "", string manufacturerContact = "", string manufacturerContactMobile = "")
        {
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            // The optional arguments default to empty strings and a null BuyTime, so a caller can
            // send only the user code and the status.
            var result = Sandn.ConnectApi<NetGatewayResponse>(new DorbeLiaDetectionLogAddRequest()
            {
                BuyTime = buyTime,
                DeviceNo = deviceNo,
                Manufacturer = manufacturer,
                ManufacturerContact = manufacturerContact,
                ManufacturerContactMobile = manufacturerContactMobile,
                UserCode = userCode,
                Status = status
            });
          // A failed status is logged, but the response is still returned so the caller can decide
          // what to do.
          if (! result.Status)
            {
                LogUtil.WriteInfo("新增网点检测记录失败:"+result.StatusMessage);
            }
            return result;
        }

        public bool ScanDetectionLogIsHaving(string userCode)
        {
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            // Only the user code is sent. The answer comes back as a boolean in ResultData.
            var result = Sandn.ConnectApi<DorbeLiaDetectionLogIsHavingResponse>(new DorbeLiaDetectionLogIsHavingRequest()
            {

                UserCode = userCode
            });
            if (!result.Status)
            {
                LogUtil.WriteInfo("调用判断网点检测记录是否存在失败:" + result.StatusMessage);
            }
            // A failed call counts as an existing record and returns true. False comes only from a
            // successful call whose ResultData is false.
            if (!result.Status || result.ResultData)
            {
                return true;
            }
            else {return  false; }
            
        }

    }
}
