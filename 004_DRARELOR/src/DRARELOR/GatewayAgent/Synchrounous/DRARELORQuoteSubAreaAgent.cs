/*
 * Pulls one page of quote sub-area data for a dispatch site, with the time window expressed as
 * epoch milliseconds. It implements ISynchronous and returns the ZtSyncSubAreaApiResponse as
 * object.
 */
using System;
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
    public class DRARELORQuoteSubAreaAgent : ISynchronous
    {
        public object PullData(DateTime startTime, DateTime endTime, int pageIndex, int pageSize, params string[] param)
        {
            // The start and end values count milliseconds from the Unix epoch on the local clock,
            // so the inputs are expected to be local times.
            DateTime startDate = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long startLong = (long)((startTime - startDate).TotalMilliseconds);
            long endLong = (long)((endTime - startDate).TotalMilliseconds);
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            // param[0] must hold a numeric site ID. A missing entry throws
            // IndexOutOfRangeException, and non-numeric text throws FormatException.
            var result = Sandn.ConnectApi<ZtSyncSubAreaApiResponse>(new ZtSyncSubAreaApiRequest()
            {
                startTime = startLong,
                endTime = endLong,
                pageNo = pageIndex,
                pageSize = pageSize,
                useSiteId = Convert.ToInt64(param[0]) // 派件网点ID

            });
            return result;

        }
    }
}
