/*
 * Form-gateway lookup of one organize by numeric Id, serialised as "id". Id is a plain Int64, so
 * [Required] never fails: an unset Id goes out as 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Outlet.Response;

namespace DRARELOR.Platform.API.Server.Outlet.Request
{
    public class GetOrganizeByIdRequest : AbsFormGatewayRequest<GetOrganizeByIdResponse>
    {
        protected override string ApiName()
        {
            return "getOrganizeById";
        }
        /// <summary>
        /// ID号
        /// </summary>
        [Required]
        [JsonProperty("id")]
        public Int64 Id { get; set; }
    }
}
