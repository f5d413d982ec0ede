using System;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;

namespace DRARELOR.GatewayAgent.Synchrounous
{
    public class SynchrounousAgent
    {
        /// <summary>
        /// 查询数据总条数
        /// </summary>
        public int GetCount(string tableName, DateTime startTime, DateTime endTime, string companyId, long userId)
        {
            int cou = 0;
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            var data = Sandn.ConnectApi<NetGatewayResponse>(new ZtSyncGetCountRequest()
            {
                TableName = tableName,
                StartTime = startTime,
                EndTime = endTime,
                CompanyID = companyId,
                UserID = userId
            });
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.ResultValue))
                    cou = Convert.ToInt32(data.ResultValue);
            }

            return cou;
        }
    }
}
