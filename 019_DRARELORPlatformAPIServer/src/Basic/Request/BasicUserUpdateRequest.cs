/*
 * Sends a user update whose changes are all packed into a single UserUpdateDto.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 基类表#BaseUser
    /// </summary>
	public class BasicUserUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.update";
		}

		#region 参数
        /// <summary>
        /// Has no Required attribute, so a null UserUpdateDto passes this class's validation.
        /// </summary>
        public UserUpdateDto UserUpdateDto { get; set; }       
		#endregion
	}
}
