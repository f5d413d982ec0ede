/*
 * Module or menu record returned by the user center, deserialized as array elements of
 * UserBaseModuleResponse. Nearly every member is nullable, so values absent from the JSON stay
 * null. The tree position comes from ID and ParentID, and ordering comes from SortCode.
 */
using System;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
	public class UserBaseModuleItem
	{
		public long? ID { get; set; }
		public long? ParentID { get; set; }
		public string Code { get; set; }
		public string FullName { get; set; }
		public string CategoryCode { get; set; }
		public string ImagUrl { get; set; }
		/// <summary>
		/// 图标字体样式
		/// </summary>
		public string ImageIndex { get; set; }
		/// <summary>
		/// 选中节点图标样式
		/// </summary>
		public string SelectedImageIndex { get; set; }
		/// <summary>
		/// Backing store for NavigateUrl. The getter turns an empty string into null, so a blank
		/// URL and a missing URL read the same through the property. This public field still holds
		/// whatever was set, including the empty string.
		/// </summary>
		public string _navigateUrl = null;
		/// <summary>
		/// 导航URL
		/// </summary>
		public string NavigateUrl { get { return _navigateUrl == "" ? null : _navigateUrl; } set { _navigateUrl = value; } }
		public string Target { get; set; }
		public string FormName { get; set; }
		public string AssemblyName { get; set; }
		public string PermissionScopeTables { get; set; }
		public int? IsMenu { get; set; }
		public int? IsScope { get; set; }
		public int? IsPublic { get; set; }
		public int? IsVisible { get; set; }
		/// <summary>
		/// 授权使用天数，单位是天
		/// </summary>
		public int? AuthorizedDays { get; set; }
		public DateTime? LastCall { get; set; }
		public long? SortCode { get; set; }
		public int? Enabled { get; set; }
		public int? DeletionStateCode { get; set; }
		public int? Expand { get; set; }
		/// <summary>
		/// 允许编辑
		/// </summary>
		public int? AllowEdit { get; set; }
		/// <summary>
		/// 允许删除
		/// </summary>
		public int? AllowDelete { get; set; }
		public string Description { get; set; }
		public DateTime? CreateOn { get; set; }
		public long? CreateUserID { get; set; }
		public string CreateBy { get; set; }
		/// <summary>
		/// The key binds to ModifieOn as spelled, whereas UserBaseRoleItem uses ModifiedOn.
		/// </summary>
		public DateTime? ModifieOn { get; set; }
		public long? ModifiedUserID { get; set; }
		public string ModifiedBy { get; set; }

	}
}
