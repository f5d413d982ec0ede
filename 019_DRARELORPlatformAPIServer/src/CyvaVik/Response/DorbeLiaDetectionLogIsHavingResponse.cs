/*
 * Gateway response carrying one boolean, mapped from the JSON key "Data" onto the public field
 * ResultData; a missing key leaves it false.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class DorbeLiaDetectionLogIsHavingResponse : NetGatewayResponse
    {
        /// <summary>
        /// 数据
        /// </summary>
        [JsonProperty("Data")]
        public bool ResultData;
    }
}
