using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 按月统计报表获取请求
    /// </summary>
    public class SmsMonthReportRequest:AbsNetGatewayRequest<SmsMonthReportResponse>
    {
        /// <summary>
        /// StartTime is an int, so Required never fails on it. PageSize defaults to 12, which fits
        /// one year of months. The comment gives 31 as the maximum.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.monthreport";
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        [Required(ErrorMessage = "开始时间不能为空")]
        public int StartTime { get; set; }
        /// <summary>
        /// 按小写排序
        /// </summary>
        public string SortField { get; set; } = "y";

        /// <summary>
        /// 降(desc)/升(asc)序
        /// </summary>
        public string SortType { get; set; } = "desc";

        /// <summary>
        /// 每页显示记录数，最大31
        /// </summary>
        public int PageSize { get; set; } = 12;

        /// <summary>
        /// 查询第几页，从1开始
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 业务员userId
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// 查询总数
        /// </summary>
        public int RecordCount { get; set; }

    }
}
