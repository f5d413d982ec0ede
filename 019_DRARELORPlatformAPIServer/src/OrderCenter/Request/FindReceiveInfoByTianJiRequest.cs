/*
 * Gw gateway request that sends a list of bill codes as billCodes to omi_findReceiveInfoByTianJi.
 * The reply lists the receiver's name and mobile for each bill code. This class does not check the
 * list length.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw;
using DRARELOR.Platform.API.Server.OrderCenter.Response;

namespace DRARELOR.Platform.API.Server.OrderCenter.Request
{
    public class FindReceiveInfoByTianJiRequest : AbsGwGatewayRequest<FindReceiveInfoByTianJiResponse>
    {
        protected override string ApiName()
        {
            return "omi_findReceiveInfoByTianJi";
        }

        /// <summary>
        /// 运单号，支持批量查询，最大查询条数50条
        /// </summary>
        [JsonProperty("billCodes")]
        public List<string> BillCode
        {
            set;
            get;
        }
    }
}
