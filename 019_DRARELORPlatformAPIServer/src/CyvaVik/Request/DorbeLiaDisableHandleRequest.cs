/*
 * Sends one UserCode to cyvavik.clientlog.scandisablehandle and types the reply as
 * DorbeLiaDisableHandleResponse. Despite its name, UserCode is documented here as a device's
 * unique code.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class DorbeLiaDisableHandleRequest : AbsNetGatewayRequest<DorbeLiaDisableHandleResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.scandisablehandle";
        }

        /// <summary>
        /// String 设备唯一编码( ID编号 )
        /// </summary>
        public string UserCode { get; set; }
    }
}
