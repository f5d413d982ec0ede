/*
 * Pulls warning bills for one site using an offset and a count instead of the time and page window
 * that the ISynchronous agents use. It does not implement that interface.
 */
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DRARELOR.Platform.API.Utils;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace DRARELOR.GatewayAgent.Synchrounous
{
    public class DRARELORWarnBillAgent
    {
        public object  PullData(long siteId, long offset, int count)
        {
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            // siteId is sent as CompanyId, and Offset and Count pass through unchanged. The
            // ZtWarnBillResponse is returned as object with no status check and no exception
            // handling.
            var data = Sandn.ConnectApi<ZtWarnBillResponse>(new ZtWarnBillRequest()
            {
                CompanyId =  siteId,
                Offset  = offset,
                Count = count
            });
          
            
            return data;
        }
    }



}
