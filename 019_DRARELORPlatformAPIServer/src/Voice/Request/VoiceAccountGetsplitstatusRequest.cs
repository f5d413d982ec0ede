/*
 * Queries the split status for one site through the net gateway, with the untyped
 * NetGatewayResponse as its reply. SiteCode is Required, so validation fails with its message when
 * it is null, empty or only whitespace.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway.Net.Validators;

namespace DRARELOR.Platform.API.Server.Voice.Request
{
    /// <summary>
    /// 拆分账号查询请求
    /// </summary>
    public class VoiceAccountGetsplitstatusRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "voice.account.getsplitstatus";
        }

        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public string SiteCode { get; set; }
    }
}
