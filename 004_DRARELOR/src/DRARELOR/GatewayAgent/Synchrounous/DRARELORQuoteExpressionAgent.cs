using System;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.GatewayAgent.Synchrounous
{
    public class DRARELORQuoteExpressionAgent : ISynchronous
    {
        public object PullData(DateTime startTime, DateTime endTime, int pageIndex, int pageSize, params string[] param)
        {
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            var data = Sandn.ConnectApi<ZtSyncDrarelorQuoteExpressionResponse>(new ZtSyncDrarelorQuoteExpressionRequest()
            {
                StartTime = startTime,
                EndTime = endTime,
                PageIndex = pageIndex,
                PageSize = pageSize,
                CompanyID = param[0]
            });
            return data;
        }
    }
}
