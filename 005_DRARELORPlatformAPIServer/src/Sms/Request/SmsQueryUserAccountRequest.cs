using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 获取账户信息
    /// </summary>
    public class SmsQueryUserAccountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// All filters are optional; Direction and Sort carry the sort order and sort field.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.getsmsuseraccount";
        }
        /// <summary>
        /// 网点编号	siteCode	string	可选
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 用户编号	userCode	string	可选
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 排序方向	direction	string	
        /// </summary>
        public string Direction { get; set; }
        /// <summary>
        /// 排序名称	sort	string
        /// </summary>
        public string Sort { get; set; }
        /// <summary>
        /// 页码	pageIndex	int
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 分页大小	pageSize	int
        /// </summary>
        public int PageSize { get; set; }
    }
}
