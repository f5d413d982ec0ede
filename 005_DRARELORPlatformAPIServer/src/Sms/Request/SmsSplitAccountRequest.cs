using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 是否拆分从网点短信账户中赠送
    /// </summary>
    public class SmsSplitAccountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// SpliteStatus is a bool, so leaving it unset sends false.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.Account.SplitAccount";
        }
        /// <summary>
        /// 网点编号SiteCode	string	必填
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 拆分状态SpliteStatus,true	bool	可选	bool类型：true/false
        /// </summary>
        public bool SpliteStatus { get; set; }
    }
}
