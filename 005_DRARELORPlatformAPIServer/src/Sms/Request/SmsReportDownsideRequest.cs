/*
 * Queries the delivery status reports for SMS batches named in MsgIDs. The MsgIDs string carries
 * no validation attribute.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询短信下发状态报告
    /// </summary>
    public class SmsReportDownsideRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the delivery report query.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.report.downside";
        }
        /// <summary>
        /// 短信批次	MsgIDs	1000   
        /// </summary>
        public string MsgIDs { get; set; }
    }
}
