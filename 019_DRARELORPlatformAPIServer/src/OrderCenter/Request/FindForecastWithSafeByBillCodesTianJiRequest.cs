/*
 * Gw gateway request that sends a batch of bill codes under billCodes and an extraInfo list to
 * omi_findForecastWithSafeByBillCodes. The reply holds a list of sender and receiver mobiles. This
 * class does not check the 50-code limit given in the property comment, and it does not fill in
 * the extraInfo default.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw;
using DRARELOR.Platform.API.Server.OrderCenter.Response;

namespace DRARELOR.Platform.API.Server.OrderCenter.Request
{
    public class FindForecastWithSafeByBillCodesTianJiRequest : AbsGwGatewayRequest<FindForecastWithSafeByBillCodesTianJiResponse>
    {
        protected override string ApiName()
        {
            return "omi_findForecastWithSafeByBillCodes";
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

        /// <summary>
        /// 扩展属性默认传EP、EN、EJ、EH查询天极订单
        /// </summary>
        [JsonProperty("extraInfo")]
        public List<string> ExtraInfo
        {
            set;
            get;
        }
    }
}
