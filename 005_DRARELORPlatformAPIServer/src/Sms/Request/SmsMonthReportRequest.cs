using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信运营月报查询接口
    /// </summary>
    public class SmsMonthReportRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// StartTime is an int in yyyyMM form, for example 201305; Required never fails on an int,
        /// so 0 is still sent.
        /// </summary>
        protected override string ApiName()
        {
            // RecordCount 0 queries only the start month; sorting defaults to month "y",
            // descending, 12 per page from page 1.
            return "sms.query.monthreport";
        }

        /// <summary>
        /// 开始时间StartTime，201305	int	必填	查询开始月份，yyyyMM
        /// </summary>
        [Required(ErrorMessage = "开始时间不能为空")]
        public int StartTime { get; set; }
        /// <summary>
        /// 网点编号SiteCode，311491 string	可选
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 用户编号UserId，10001	long	可选
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// 记录数,2047	int	必填	指定查询个月份后的记录数，为0表示只查询指定单月份
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 排序字段,y，datetime	string	可选	y：月份，datetime：记录时间，siteCode：网点编号，siteName：网点名称，userId：员工代码，userName：员工名称，smsAccountId：短信账号Id，smsNumber：短信发送数量，balance：账号余额，credit：信用额度，todayAdd：actuldeduction：实际扣量数量，notNormal：异常发送
        /// </summary>
        public string SortField { get; set; } = "y";
        /// <summary>
        /// 排序方式,desc，asc	string	可选	desc：降序，asc：升序
        /// </summary>
        public string SortType { get; set; } = "desc";
        /// <summary>
        /// 分页大小,12，20，40
        /// </summary>
        public int PageSize { get; set; } = 12;
        /// <summary>
        /// 页码,startindex~PageSize*PageIndex
        /// </summary>
        public int PageIndex { get; set; } = 1;
    }
}
