using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 执行用户通知模板类短信发送接口
    /// </summary>
    public class SmsSendTemplateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Mobile may be left out and is then matched from the bill code; TplParam fills the
        /// template placeholders.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.send.template";
        }

        /// <summary>
        /// 业务员编号UserCode，12345	string	必填
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public string UserCode { get; set; }
        /// <summary>
        /// 运单编号BillCode，310000004115704	string	必填
        /// </summary>
        [Required(ErrorMessage = "运单号不能为空")]
        public string BillCode { get; set; }
        /// <summary>
        /// 收件人手机Mobile，13012345678	string	可选,如果收件人手机号不传则系统自动匹配
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 模板编号TplCode，ZTOT001	string	可选
        /// </summary>
        public string TplCode { get; set; }
        /// <summary>
        /// 	模板参数TplParam	Map<string><string>	可选
        /// </summary>
        public Dictionary<string,string> TplParam { get; set; }
    }
}
