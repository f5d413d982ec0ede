/*
 * Looks up credit limit and remaining credit for one salesperson account code. AccountCode must be
 * a non-empty string.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    ///根据帐户信息查询对应信用额度和剩余信用
    /// </summary>
    public class SmsQueryByAccountCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the lookup by account code.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.getbyaccountcode";
        }

        /// <summary>
        /// 业务员编号,8888888888888888	string	系统必选
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public string AccountCode { get; set; }

    }
}
