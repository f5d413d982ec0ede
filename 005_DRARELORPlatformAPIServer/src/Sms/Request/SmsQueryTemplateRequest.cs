/*
 * Fetches SMS templates and sends no fields beyond the method name.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询短信模板接口
    /// </summary>
    public class SmsQueryTemplateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the template query.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.template";
        }

    }
}
