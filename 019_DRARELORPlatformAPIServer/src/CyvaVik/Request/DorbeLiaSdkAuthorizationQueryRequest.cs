using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// As in DorbeLiaDisableHandleRequest, UserCode carries a device code here.
    /// </summary>
    public class DorbeLiaSdkAuthorizationQueryRequest : AbsNetGatewayRequest<DorbeLiaSdkAuthorizationQueryResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.scansdkauthorization.query";
        }

        /// <summary>
        /// String 设备唯一编码( ID编号 )
        /// </summary>
        public string UserCode { get; set; }
    }
}
