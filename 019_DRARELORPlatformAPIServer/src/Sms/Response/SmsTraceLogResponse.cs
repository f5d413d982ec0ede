using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// 轨迹日志返回
    /// </summary>
    public class SmsTraceLogResponse : NetGatewayResponse<SmsTraceLogItem[]>
    {
    }

    /// <summary>
    /// 轨迹日志item
    /// </summary>
    public class SmsTraceLogItem
    {
        /// <summary>
        /// 物料名称
        /// </summary>
        public string MaterialName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 全网编码
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 全网名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 充值时间
        /// </summary>
        public DateTime RechargeTime { get; set; }
    }
}
