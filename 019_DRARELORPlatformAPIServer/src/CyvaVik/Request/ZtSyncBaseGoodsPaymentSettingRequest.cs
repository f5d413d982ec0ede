/*
 * Requests a page from cyvavik.synchronous.basegoodspaymentsetting and types it as
 * ZtSyncBaseGoodsPaymentSettingResponse. StartTime and EndTime bound the query window, and
 * PageIndex and PageSize pick the page. None of these is nullable and no validation attribute is
 * present, so unset values stay at DateTime's default and 0.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseGoodsPaymentSettingRequest : AbsNetGatewayRequest<ZtSyncBaseGoodsPaymentSettingResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.basegoodspaymentsetting";
        }

        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 请求页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页行数
        /// </summary>
        public int PageSize { get; set; }
    }
}
