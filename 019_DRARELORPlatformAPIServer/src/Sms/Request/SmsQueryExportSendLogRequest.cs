/*
 * Export request for sms.query.exportsendlog, filtered by SiteCode and CreateAt.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsQueryExportSendLogRequest : AbsNetGatewayRequest<SmsQuerySendLogResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.exportsendlog";
        }

        /// <summary>
        /// Overrides the base timeout with 600000, twelve times the 50000 that
        /// SmsQuerySendlogRequest uses for the same response type.
        /// </summary>
        protected override int ReqTimeout
        {
            get { return 600000; }
        }

        public string SiteCode { get; set; }

        public string CreateAt { get; set; }

        public int PageSize { get; set; }
    }
}
