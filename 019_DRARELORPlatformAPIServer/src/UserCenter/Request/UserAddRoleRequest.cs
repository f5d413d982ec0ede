using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// Adds a role; the ApiName string selects the gateway endpoint, so it must match the server
	/// exactly.
	/// </summary>
	public class UserAddRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.roleadd";
		}

		/// <summary>
		/// "{0}" in each message is filled with the property name when validation fails.
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string AppID { get; set; }

		/// <summary>
		/// ID is optional on add, so the server may leave it unset.
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 角色编码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string Code { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string RealName { get; set; }

		/// <summary>
		///类目分类（公司、部门、角色、岗位）
		/// </summary>
		public string CategoryCode { get; set; }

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
		/// 排序
		/// </summary>
		public long? SortCode { get; set; }

		/// <summary>
		/// 描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime? CreateOn { get; set; }

		/// <summary>
		/// 创建人编码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public long? CreateUserID { get; set; }
	}
}
