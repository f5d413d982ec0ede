/*
 * Request for sms.Account.siteremaining carrying only a SiteCode, which has no validation
 * attribute and so may be sent null.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询网点额度
    /// </summary>
    public class SmsAccountSiteRemainingRequest:AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.Account.siteremaining";
        }
        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }
    }
}
