namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Utils;

    /// <summary>
    /// The result is an array of DorbeLiaAuthorizationSnItem, one per SN code.
    /// </summary>
    public class ScanAuthorizationSnReponse : NetGatewayResponse<DorbeLiaAuthorizationSnItem[]>
    {
        public ScanAuthorizationSnReponse() : base()
        {
        }
    }
}
