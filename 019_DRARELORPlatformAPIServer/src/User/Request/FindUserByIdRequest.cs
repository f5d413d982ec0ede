/*
 * Fetches one user by numeric id through the form gateway; the reply type is
 * FindUserByCodeResponse, which carries a single UserItem.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.User.Response;

namespace DRARELOR.Platform.API.Server.User.Request
{
    /// <summary>
    /// UserID is a long, so an unset id holds 0.
    /// </summary>
    public class FindUserByIdRequest : AbsFormGatewayRequest<FindUserByCodeResponse>
    {
        protected override string ApiName()
        {
            return "findUserById";
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Required]
        [JsonProperty("userId")]
        public long UserID { get; set; }
    }
}
