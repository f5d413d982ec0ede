/*
 * Role record used as the array payload of both UserBaseRoleResponse and UserBaseRolesResponse.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
	/// <summary>
	/// 角色列表响应
	/// </summary>
	public class UserBaseRoleItem
	{
		public long Id { get; set; }

		public string OrganizeId { get; set; }

		public string Code { get; set; }

		public string RealName { get; set; }

		public string CategoryCode { get; set; }

		public int? AllowEdit { get; set; }

		public int? AllowDelete { get; set; }

		public int? IsVisible { get; set; }

		public int? SortCode { get; set; }

		/// <summary>
		/// DeletionStateCode and Enabled are non-nullable ints, so a missing JSON value reads as 0
		/// rather than null.
		/// </summary>
		public int DeletionStateCode { get; set; }

		public int Enabled { get; set; }

		public string Description { get; set; }

		public DateTime? CreateOn { get; set; }

		/// <summary>
		/// CreateUserId and ModifiedUserId are strings here, while the request types send user IDs
		/// as long.
		/// </summary>
		public string CreateUserId { get; set; }

		public string CreateBy { get; set; }

		public DateTime? ModifiedOn { get; set; }

		public string ModifiedUserId { get; set; }

		public string ModifiedBy { get; set; }
	}
}
