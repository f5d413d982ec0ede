/*
 * Form-gateway request that looks up one organize by code. Code is serialised under the JSON name
 * "code", and [Required] rejects it when null or empty.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Outlet.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Request
{
    public class GetOrganizeByCodeRequest : AbsFormGatewayRequest<GetOrganizeByCodeResponse>
    {
        protected override string ApiName()
        {
            return "getOrganizeByCode";
        }
        /// <summary>
        /// 机构代码
        /// </summary>
        [Required]
        [JsonProperty("code")]
        public string Code { get; set; }
    }
}
