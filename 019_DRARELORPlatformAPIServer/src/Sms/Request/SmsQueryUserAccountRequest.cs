using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// Paged user account listing. Direction and Sort are free strings passed through without
    /// checking.
    /// </summary>
    public class SmsQueryUserAccountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.getsmsuseraccount";
        }
        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 查询方向(up/down)
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// 按SiteCode或者UserCode排序
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// 获取第几页
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize { get; set; }
    }
}
