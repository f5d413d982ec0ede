/*
 * Asks the cyvavik.clientlog.scandetectionlogishaving endpoint about one login account in UserCode
 * and types the reply as DorbeLiaDetectionLogIsHavingResponse. No other field is sent by this
 * class.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class DorbeLiaDetectionLogIsHavingRequest : AbsNetGatewayRequest<DorbeLiaDetectionLogIsHavingResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.scandetectionlogishaving";
        }

        //UserCode    是    登录账号    
        public string UserCode { get; set; }
    }
}
