/*
 * Asks for the remaining voice credit of one salesperson code, with the untyped NetGatewayResponse
 * as its reply. UserCode is Required, so a null, empty or whitespace code fails validation with
 * its message.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway.Net.Validators;

namespace DRARELOR.Platform.API.Server.Voice.Request
{
    /// <summary>
    ///  语音账户剩余份数查询请求
    /// </summary>
    public class VoiceAccountRemainingRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "voice.account.remainingcredit";
        }
        /// <summary>
        /// 业务员编码
        /// </summary>
        [Required(ErrorMessage = "业务员编号UserCode不能为空")]
        public string UserCode { get; set; }
    }
}
