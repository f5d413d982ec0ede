/*
 * Form-gateway request carrying one keyword, serialised as "keyword". Its reply is a list of
 * OrganizeItem, where the code, Id and full-name lookups return one item. [Required] rejects a
 * null or empty keyword.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Outlet.Response;

namespace DRARELOR.Platform.API.Server.Outlet.Request
{
    public class GetOrganizeByLikeFullNameOrCodeRequest : AbsFormGatewayRequest<GetOrganizeByLikeFullNameOrCodeResponse>
    {
        protected override string ApiName()
        {
            return "getOrganizeByLikeFullnameOrCode";
        }
        /// <summary>
        /// 关键字
        /// </summary>
        [Required]
        [JsonProperty("keyword")]
        public string Keyword { get; set; }
    }
}
