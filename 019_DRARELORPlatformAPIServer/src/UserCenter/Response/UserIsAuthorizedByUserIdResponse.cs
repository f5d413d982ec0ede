/*
 * Authorization check reply. ResultData is a public field bound to the JSON Data key, and it reads
 * false when Data is absent.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserIsAuthorizedByUserIdResponse : NetGatewayResponse
    {
        /// <summary>
        /// 响应结果
        /// </summary>		
        [JsonProperty("Data")]
        public bool ResultData;
    }
}
