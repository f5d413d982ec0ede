using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 更新角色请求
	/// </summary>
	public class UserUpdateRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		/// <summary>
		/// Updates a role found by ID; any member left null is sent as null.
		/// </summary>
		protected override string ApiName()
		{
			return "usercenter.authorization.update";
		}

		public string AppID { get; set; }

		/// <summary>
		/// Range rejects an unset ID of 0.
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		[Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
		public long ID { get; set; }

		/// <summary>
		/// 角色编码
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		public string RealName { get; set; }

		/// <summary>
		/// 允许编辑
		/// </summary>
		public int? AllowEdit { get; set; }

		/// <summary>
		/// 允许删除
		/// </summary>
		public int? AllowDelete { get; set; }

		/// <summary>
		/// 允许显示
		/// </summary>
		public int? IsVisible { get; set; }

		/// <summary>
		/// 启用
		/// </summary>
		public int? Enabled { get; set; }

		/// <summary>
		/// 是否删除
		/// </summary>
		public int? DeletionStateCode { get; set; }
	}
}
