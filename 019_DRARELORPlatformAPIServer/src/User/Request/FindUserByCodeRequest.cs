/*
 * Looks up a single user by work code through the form gateway, with the reply read as
 * FindUserByCodeResponse.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.User.Response;

namespace DRARELOR.Platform.API.Server.User.Request
{
    /// <summary>
    /// Required makes DataAnnotations validation reject a Code that is null, empty or only
    /// whitespace.
    /// </summary>
    public class FindUserByCodeRequest : AbsFormGatewayRequest<FindUserByCodeResponse>
    {
        protected override string ApiName()
        {
            return "findUserByCode";
        }


        /// <summary>
        /// 工号
        /// </summary>
        [Required]
        [JsonProperty("code")]
        public string Code { get; set; }
    }
}
