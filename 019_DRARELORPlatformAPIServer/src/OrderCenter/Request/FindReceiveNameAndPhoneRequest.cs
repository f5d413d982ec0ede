/*
 * Single-bill counterpart of FindReceiveInfoByTianJiRequest. It sends one bill code as billCode to
 * omi_findReceiveNameAndPhone, and the reply carries one ReceiveInfoDataResult rather than a list.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw;
using DRARELOR.Platform.API.Server.OrderCenter.Response;

namespace DRARELOR.Platform.API.Server.OrderCenter.Request
{
    public class FindReceiveNameAndPhoneRequest : AbsGwGatewayRequest<FindReceiveNameAndPhoneResponse>
    {
        protected override string ApiName()
        {
            return "omi_findReceiveNameAndPhone";
        }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("billCode")]
        public string BillCode
        {
            set;
            get;
        }
    }
}
