/*
 * Asks for the split status of one site's SMS account. Only SiteCode is sent, and it must be
 * non-empty.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询网点短信账户拆分状态
    /// </summary>
    public class SmsAccountGetsplitstatusRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the split-status query.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.account.getsplitstatus";
        }
        /// <summary>
        /// 网点编号SiteCode	string	必填
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public string SiteCode { get; set; }
    }
}
