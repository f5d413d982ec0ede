/*
 * Request for the older gateway that looks up a receiver by bill code and is answered by
 * QueryReceiverInfoResponse. ApiName and Version override the base class to name the remote method
 * and its version. The five string properties are serialized under the camel-case keys in their
 * JsonProperty attributes rather than under their C# names.
 */
using System;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_Old;
using DRARELOR.Platform.API.Server.BillCode.Response;

namespace DRARELOR.Platform.API.Server.BillCode.Request
{
    /// <summary>
    /// 根据运单号查询快递手机号
    /// </summary>
    public class QueryReceiverInfoRequest : AbsGwOldGatewayRequest<QueryReceiverInfoResponse>
    {
        protected override string ApiName()
        {
            // This string, not the class name, identifies the remote method, so it must match the
            // server's name exactly.
            return "queryReceiverInfo";
        }
        protected override string Version()
        {
            // The version is a string rather than a number.
            return "1";
        }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("billCode")]
        public string BillCode
        {
            get;
            set;
        }

        /// <summary>
        /// 分公司ID
        /// </summary>
        [JsonProperty("companyId")]
        public string CompanyId
        {
            get;
            set;
        }

        /// <summary>
        /// ip
        /// </summary>
        [JsonProperty("ip")]
        public string IP
        {
            get;
            set;
        }

        /// <summary>
        ///  请求地址
        /// </summary>
        [JsonProperty("ipAddress")]
        public string IPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 人名
        /// </summary>
        [JsonProperty("person")]
        public string SiteCode
        {
            get;
            set;
        }
    }
}
