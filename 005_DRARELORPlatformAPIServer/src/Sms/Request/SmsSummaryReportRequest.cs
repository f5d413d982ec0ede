using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信运营汇总接口
    /// </summary>
    public class SmsSummaryReportRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// SiteCode and SiteName are both required; RecordCount has no range.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.summaryreport";
        }

        /// <summary>
        /// 必传	string	311491	网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 必传	string	网点名称
        /// </summary>
        [Required(ErrorMessage = "网点名称不能为空")]
        public string SiteName { get; set; }
        /// <summary>
        /// 必传	int	31	记录数
        /// </summary>
        public int RecordCount { get; set; }
    }
}
