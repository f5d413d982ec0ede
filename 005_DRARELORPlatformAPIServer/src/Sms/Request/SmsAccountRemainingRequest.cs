/*
 * Queries the remaining credit for a salesperson code. The single UserCode string is required to
 * be non-empty.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询信用余额
    /// </summary>
    public class SmsAccountRemainingRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The method name ends in "remainingcredit", unlike the batch balance query's "remaining".
        /// </summary>
        protected override string ApiName()
        {
            return "sms.account.remainingcredit";
        }
        /// <summary>
        /// 业务员编号,12345，12346,unicode	string	必填
        /// </summary>
        [Required(ErrorMessage = "业务员编号UserCode不能为空")]
        public string UserCode { get; set; }

    }
}
