using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信运营日报接口
    /// </summary>
    public class SmsSiteDayReportRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// StartTime is a date string such as 2013-05-07; paging and sort are preset to 31 per
        /// page, page 1, by time descending.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.dayreport";
        }

        /// <summary>
        /// 可选	string	311491	网点编号
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 可选	long	10001	员工代码
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// 可选	string		网点名称
        /// </summary>
        public string SiteName { get; set; }
        /// <summary>
        /// 可选	string		员工名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 必传	string	2013-05-07	开始时间
        /// </summary>
        [Required(ErrorMessage = "开始时间不能为空")]
        public string StartTime { get; set; }
        /// <summary>
        /// 必传	int	30	记录数
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 固定值	int	31	分页大小
        /// </summary>
        public int PageSize { get; set; } = 31;
        /// <summary>
        /// 固定值	int	1	页码
        /// </summary>
        public int PageIndex { get; set; } = 1;
        /// <summary>
        /// 固定值	string	time	排序字段
        /// </summary>
        public string SortField { get; set; } = "time";
        /// <summary>
        /// 固定值	string	desc	排序方式
        /// </summary>
        public string SortType { get; set; } = "desc";
    }
}
