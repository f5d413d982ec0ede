/*
 * Request for sms.Account.recovery, naming who reclaims (UserCode), whose account is reclaimed
 * (RecoverUserCode) and how many (RecoverCount). None of the three carries a validation attribute,
 * so RecoverCount may be zero or negative here.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 回收短信账号
    /// </summary>
    public class SmsAccountRecoveryRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.Account.recovery";
        }
        /// <summary>
        /// 回收人账户(员工编号)
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 被回收账户编号
        /// </summary>
        public string RecoverUserCode { get; set; }

        /// <summary>
        /// 回收数量
        /// </summary>
        public int RecoverCount { get; set; }
    }
}
