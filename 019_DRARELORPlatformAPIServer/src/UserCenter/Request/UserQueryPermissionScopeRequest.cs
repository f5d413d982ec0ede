/*
 * Request for permission scope values, answered by a gateway response carrying a long array. All
 * four inputs are required.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 获取权限范围
	/// </summary>
	public class UserQueryPermissionScopeRequest : AbsNetGatewayRequest<NetGatewayResponse<long[]>>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.permission.querypermissionscope";
		}

		[Required]
		public string AppID { get; set; }

		/// <summary>
		/// Required on a nullable type fails only when the value is null, so a ResourceID of 0 or
		/// an explicit enum value still passes.
		/// </summary>
		[Required]
		public long? ResourceID { get; set; }

		[Required]
		public string Code { get; set; }

		[Required]
		public PermissionScopeTargetCategoryEnum? TargetCategory { get; set; }
	}
}
