/*
 * Holds the data for the sms.account.distribute gateway call: an operator UserCode, a recipient
 * AllotUserCode and an AllotCount.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    ///  分配短信账号
    /// </summary>
    public class SmsAccountDistributeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Overrides the base class hook that names the operation. The string is fixed, so every
        /// instance targets the same endpoint.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.account.distribute";
        }
        /// <summary>
        /// (被分配人)账户
        /// </summary>
        [Required(ErrorMessage = "(被分配人)账户AllotUserCode不能为空")]
        public string AllotUserCode { get; set; }
        /// <summary>
        /// 分配数量
        /// </summary>
        public int AllotCount { get; set; }

        /// <summary>
        /// 操作人(网点老板)账Code户
        /// </summary>
        [Required(ErrorMessage = "操作人(网点老板)账UserCode户不能为空")]
        public string UserCode { get; set; }
    }
}
