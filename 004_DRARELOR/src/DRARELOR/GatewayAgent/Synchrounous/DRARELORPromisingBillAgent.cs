/*
 * Pulls pages of promised-delivery bill data for one company over a time window, and reads the
 * total record count through the same request. It implements ISynchronous, so a sync driver can
 * call PullData once per page. GetCount sends a first-page request with a page size of 10 and
 * treats the response's ResultValue as the total.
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
    public class DRARELORPromisingBillAgent : ISynchronous
    {
        public object PullData(DateTime startTime, DateTime endTime, int pageIndex, int pageSize, params string[] param)
        {
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            // param[0] must hold the company ID; an empty param array throws
            // IndexOutOfRangeException. Unlike the quote agents, the times are sent as DateTime
            // values, not as epoch milliseconds. The raw ZtWayBillResponse is returned as object.
            var data = Sandn.ConnectApi<ZtWayBillResponse>(new ZtSyncDrarelorPromisingRequest()
            {
                StartTime = startTime,
                EndTime = endTime,
                PageIndex = pageIndex,
                PageSize = pageSize,
                CompanyID = param[0]
            });
            return data;

        }

        /// <summary>
        /// 查询数据总条数
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public int GetCount(DateTime startTime, DateTime endTime, string companyId)
        {
            int cou = 0;
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            // Page 1 with a size of 10 is requested only to read the total, and the rows that come
            // back are ignored.
            var data = Sandn.ConnectApi<ZtWayBillResponse>(new ZtSyncDrarelorPromisingRequest()
            {
                StartTime = startTime,
                EndTime = endTime,
                PageIndex = 1,
                PageSize = 10,
                CompanyID = companyId

            });
            // A null response or an empty ResultValue gives 0. A non-numeric value makes
            // Convert.ToInt32 throw FormatException, which is not caught.
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.ResultValue))
                    cou = Convert.ToInt32(data.ResultValue);
            }

            return cou;
        }
    }
}
