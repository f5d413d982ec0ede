/*
 * Describes a company-scoped user query sent through the form gateway. Its reply is a
 * FindByCompanyResponse holding a PageBean of UserItem records. The JsonProperty attributes pin
 * the camelCase wire names, so renaming a C# property leaves the serialized key unchanged.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.User.Response;

namespace DRARELOR.Platform.API.Server.User.Request
{
    /// <summary>
    /// Every filter and paging field is nullable, so each unset field stays null rather than 0 or
    /// empty.
    /// </summary>
    public class FindByCompanyRequest : AbsFormGatewayRequest<FindByCompanyResponse>
    {
        protected override string ApiName()
        {
            return "findByCompany";
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [JsonProperty("companyId")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        [JsonProperty("companyCode")]
        public string CompanyCode { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("pageIndex")]
        public int? PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        [JsonProperty("pageSize")]
        public int? PageSize { get; set; }
    }
}
