/*
 * Reply to the forecast lookup, in which the Gw gateway response carries a list of
 * FindForecastWithSafeByBillCodesDataResult entries. Each entry holds a sender mobile and a
 * receiver mobile, read from the send_mobile and receiv_mobile keys. Entries have no bill code
 * field of their own.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw;

namespace DRARELOR.Platform.API.Server.OrderCenter.Response
{
    public class FindForecastWithSafeByBillCodesTianJiResponse : GwGatewayResponse<List<FindForecastWithSafeByBillCodesDataResult>>
    {

    }

    /// <summary>
    /// DataInfo
    /// </summary>
    public class FindForecastWithSafeByBillCodesDataResult
    {
        /// <summary>
        /// 寄件人手机号
        /// </summary>
        [JsonProperty("send_mobile")]
        public string SendMobile
        {
            get;
            set;
        }

        /// <summary>
        /// 收件人手机号（是不含855平安提示码的电话号码）
        /// </summary>
        [JsonProperty("receiv_mobile")]
        public string ReceivMmobile
        {
            get;
            set;
        }
    }
}
