/*
 * Sends a split-account setting for one site, with the plain NetGatewayResponse as its reply.
 */
using System.Web;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway.Net.Validators;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Voice.Request
{
    /// <summary>
    /// 拆分账号请求
    /// </summary>
    public class VoiceAccountSplitAccountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// SpliteStatus starts as true through its initializer and holds true unless the caller
        /// sets false. SiteCode has no Required check here.
        /// </summary>
        protected override string ApiName()
        {
            return "voice.account.splitaccount";
        }
        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 拆分标示
        /// </summary>
        public bool SpliteStatus { get; set; } = true;
    }
}
