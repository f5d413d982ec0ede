/*
 * Holds a single SN code; ScanAuthorizationSnReponse returns an array of these, one per code.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class DorbeLiaAuthorizationSnItem
    {
        /// <summary>
        /// SN码
        /// </summary>
        public string SnCode { get; set; }
    }
}
