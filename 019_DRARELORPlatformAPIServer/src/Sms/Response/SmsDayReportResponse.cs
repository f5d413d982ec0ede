using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// sms.query.dayreport 返回对象
    /// </summary>
    public class SmsDayReportResponse : NetGatewayResponse<SmsDayReportItem[]>
    {
    }

    /// <summary>
    /// sms.query.dayreport obj 返回对象
    /// </summary>
    public class SmsDayReportItem
    {
        /// <summary>
        /// 日期
        /// </summary>
        public int CreateDate { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        ///  全网编码
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        ///  合计
        /// </summary>
        public int DayCount { get; set; }

        /// <summary>
        /// 成功数
        /// </summary>
        public int SuccessCount { get; set; }

        /// <summary>
        /// 失败数
        /// </summary>
        public int FailedCount { get; set; }

        /// <summary>
        /// 异常数
        /// </summary>
        public int ExceptionCount { get; set; }
    }
}
