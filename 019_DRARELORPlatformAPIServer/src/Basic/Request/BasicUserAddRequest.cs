/*
 * Bundles three DTOs into one user-add call: the base user record, which must be present, and the
 * optional logon and contact parts.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicUserAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.add";
		}

		#region 参数
        /// <summary>
        /// Required on an object only checks that it is non-null.
        /// </summary>
        [Required(ErrorMessage="{0}不能为空")]
        public BaseUserAddDto BaseUserAddDto { get; set; }
        public UserLogOnAddDto UserLogOnAddDto { get; set; }
        public UserContactAddDto UserContactAddDto { get; set; }
		
		#endregion
	}
}
