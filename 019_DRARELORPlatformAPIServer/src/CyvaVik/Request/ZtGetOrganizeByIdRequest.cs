/*
 * Looks up one organization by its long Id through cyvavik.clientlog.getorganizebyid and types the
 * reply as ZtGetOrganizeByIdResponse. An Id left unset stays 0.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtGetOrganizeByIdRequest : AbsNetGatewayRequest<ZtGetOrganizeByIdResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.getorganizebyid";
        }

        //BigInt(20) 下级公司ID  UK
        public long Id { get; set; }
    }
}
