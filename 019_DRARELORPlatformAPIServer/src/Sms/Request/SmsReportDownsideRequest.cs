/*
 * Request for sms.report.downside holding a comma-separated MsgIDs string. It has no validation
 * attribute and so may be null or empty.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsReportDownsideRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.report.downside";
        }

        /// <summary>
        /// 短信网关返回的 msgids 集合，逗号分隔。 也有可能为空，为空下游返回时设为Null
        /// </summary>
        public string MsgIDs { get; set; }
    }
}
