/*
 * Sends a templated message through sms.send.template. UserCode and BillCode are Required, while
 * Mobile, TplCode and TplParam are optional. TplParam maps parameter names to values and starts
 * null, so a caller with no parameters may leave it unset. Dictionary keys are unique, so each
 * parameter can appear only once.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsSendTemplateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.send.template";
        }

        /// <summary>
        /// 业务员编号
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public string UserCode { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [Required(ErrorMessage = "运单号不能为空")]
        public string BillCode { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 模板code
        /// </summary>
        public string TplCode { get; set; }
        /// <summary>
        /// 模板参数（key-value 参数键与参数值）
        /// </summary>
        public Dictionary<string, string> TplParam { get; set; }
    }
}
