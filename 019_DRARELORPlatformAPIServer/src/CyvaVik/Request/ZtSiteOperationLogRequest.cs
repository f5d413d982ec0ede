/*
 * Sends site operation data to cyvavik.clientlog.addsiteoperationlog: the site's nullable ID, its
 * name, an OpeType held as a string and a remark. The untyped NetGatewayResponse is the paired
 * response.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSiteOperationLogRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.addsiteoperationlog";
        }

        //Int 网点ID
        public long? SiteId { get; set; }

        //String 网点名称
        public string SiteName { get; set; }

        //String 操作类型
        public string OpeType { get; set; }

        //String 备注
        public string Remark { get; set; }
    }
}
