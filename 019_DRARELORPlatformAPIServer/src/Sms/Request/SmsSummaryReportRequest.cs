/*
 * Requires both a site code and a site name, each with its own error message, and passes a record
 * count. RecordCount is an int with no attribute, so zero or a negative number goes through.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsSummaryReportRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.summaryreport";
        }

        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 网点名称
        /// </summary>
        [Required(ErrorMessage = "网点名称不能为空")]
        public string SiteName { get; set; }
        /// <summary>
        /// 插入记录数
        /// </summary>
        public int RecordCount { get; set; }
    }
}
