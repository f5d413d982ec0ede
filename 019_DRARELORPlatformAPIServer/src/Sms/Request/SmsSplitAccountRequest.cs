/*
 * Requires a site code and carries a boolean split-status flag. SpliteStatus is a plain bool, so
 * when it is left unset the request sends false rather than being rejected.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsSplitAccountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.Account.SplitAccount";
        }

        /// <summary>
        /// 网点编号SiteCode
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 车次拆分申请方式状态
        /// </summary>
        public bool SpliteStatus { get; set; }
    }
}
