using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// The payload is a single SmsTemplateItem, not an array, even though the endpoint name
    /// suggests a list. TplCode is what SmsSendTemplateRequest sends back.
    /// </summary>
    public class SmsTemplateResponse : NetGatewayResponse<SmsTemplateItem>
    {
    }
    /// <summary>
    /// 模版
    /// </summary>
    public class SmsTemplateItem
    {
        /// <summary>
        /// 模板Code
        /// </summary>
        public string TplCode { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string TplName { get; set; }
        /// <summary>
        /// 模板内容
        /// </summary>
        public string TplContent { get; set; }

    }
}
