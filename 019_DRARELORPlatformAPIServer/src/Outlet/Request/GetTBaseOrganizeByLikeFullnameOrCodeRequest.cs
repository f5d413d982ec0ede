/*
 * Same keyword request shape as the OrganizeItem search, but the reply is a list of
 * TBaseOrganizeItem. DataAnnotations fills the {0} in the error message with the property's
 * display name, here Keyword.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Outlet.Response;

namespace DRARELOR.Platform.API.Server.Outlet.Request
{
    public class GetTBaseOrganizeByLikeFullnameOrCodeRequest : AbsFormGatewayRequest<GetTBaseOrganizeByLikeFullnameOrCodeResponse>
    {
        protected override string ApiName()
        {
            return "getTBaseOrganizeByLikeFullnameOrCode";
        }
        /// <summary>
        /// 关键字
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("keyword")]
        public string Keyword { get; set; }
    }
}
