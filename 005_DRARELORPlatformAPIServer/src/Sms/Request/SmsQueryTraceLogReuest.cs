using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询轨迹记录
    /// </summary>
    public class SmsQueryTraceLogReuest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Only SiteCode is required; the paging fields default to 0.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.tracelog";
        }
        /// <summary>
        /// 网点编号SiteCode	string	必填	查询的站点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalCount { get; set; }
    }
}
