/*
 * Sets an authorised credit limit on an SMS account through sms.Account.SetCredit. Under
 * validation, the Range checks decide the outcome: an Id of 0 (its default) or below fails, a
 * Credit of 0 passes and a negative Credit fails. Description is optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信账户授权额度
    /// </summary>
    public class SmsSetCreditRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.Account.SetCredit";
        }
        /// <summary>
        /// 账户Id
        /// </summary>
        [Required(ErrorMessage = "账号不能为空")]
        [Range(1,int.MaxValue,ErrorMessage = "账号超出范围")]
        public int Id { get; set; }
        /// <summary>
        /// 信用额度
        /// </summary>
        [Required(ErrorMessage = "信用额度不能为空")]
        [Range(0, int.MaxValue, ErrorMessage = "信用额度超出范围")]
        public int Credit { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
    }
}
