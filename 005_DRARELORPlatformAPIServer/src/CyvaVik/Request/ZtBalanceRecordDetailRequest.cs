/*
 * Holds the parameters of a paged balance-record query for one company and one message date, and
 * binds it through the generic argument to ZtBalanceRecordDetailsResponse.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtBalanceRecordDetailRequest : AbsNetGatewayRequest<ZtBalanceRecordDetailsResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.balancerecord.details";
        }

        public Int64 CompanyID { get; set; }

        /// <summary>
        /// 账款日期
        /// </summary>
        public Int32 MessageDate { get; set; }

        /// <summary>
        /// Neither paging value is range-checked here, and an unset one stays 0.
        /// </summary>
        public int PageSize { get; set; }

        public int PageIndex { get; set; }

    }
}
