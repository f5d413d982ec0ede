/*
 * Finds a user by nickname through the form gateway, with the reply typed as
 * FindUserByNickNameResponse wrapping one UserItem.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.User.Response;

namespace DRARELOR.Platform.API.Server.User.Request
{
    /// <summary>
    /// NickName is Required, so DataAnnotations validation rejects it when it is null, empty or
    /// only whitespace.
    /// </summary>
    public class FindUserByNickNameRequest : AbsFormGatewayRequest<FindUserByNickNameResponse>
    {
        protected override string ApiName()
        {
            return "findUserByNickName";
        }


        /// <summary>
        /// 昵称
        /// </summary>
        [Required]
        [JsonProperty("nickName")]
        public string NickName { get; set; }
    }
}
