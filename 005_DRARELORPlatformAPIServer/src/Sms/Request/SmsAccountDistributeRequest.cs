/*
 * Describes the SMS quota allotment call. It names the account that receives quota, the amount and
 * the operator's account. Validation covers only the two account codes: each must be a non-empty,
 * non-whitespace string. AllotCount has no attribute, so 0 or a negative value is not rejected
 * here.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信账户分配接口
    /// </summary>
    public class SmsAccountDistributeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns the fixed gateway method name that this request class supplies to its base type.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.account.distribute";
        }

        /// <summary>
        /// (被分配人)账户，AllotUserCode账户必填,unicode
        /// </summary>
        [Required(ErrorMessage = "(被分配人)账户AllotUserCode不能为空")]
        public string AllotUserCode {get;set;}

        /// <summary>
        /// int	必填	分配的短信额度
        /// </summary>
        public int AllotCount { get; set; }

        /// <summary>
        /// string	必填	操作人(网点老板)账户
        /// </summary>
        [Required(ErrorMessage = "操作人(网点老板)账UserCode户不能为空")]
        public string UserCode { get; set; }
    }
}
