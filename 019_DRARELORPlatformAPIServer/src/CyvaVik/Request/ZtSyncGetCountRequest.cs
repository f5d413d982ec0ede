/*
 * Sends cyvavik.synchronous.getcount a table name, a StartTime–EndTime window, a string CompanyID
 * and a long UserID. It is paired with the untyped NetGatewayResponse, so no result field is typed
 * in this class.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncGetCountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.getcount";
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 所属公司
        /// </summary>
        public string CompanyID { get; set; }

        public long UserID { get; set; }
    }
}
