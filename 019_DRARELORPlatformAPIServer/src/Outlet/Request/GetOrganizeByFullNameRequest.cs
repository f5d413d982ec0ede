/*
 * Form-gateway lookup of one organize by full name, sent as "fullname" and answered with a single
 * OrganizeItem. [Required] rejects a null or empty name.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Outlet.Response;

namespace DRARELOR.Platform.API.Server.Outlet.Request
{
    public class GetOrganizeByFullNameRequest : AbsFormGatewayRequest<GetOrganizeByFullNameResponse>
    {
        protected override string ApiName()
        {
            return "getOrganizeByFullname";
        }
        /// <summary>
        /// 机构全称
        /// </summary>
        [Required]
        [JsonProperty("fullname")]
        public string FullName { get; set; }
    }
}
