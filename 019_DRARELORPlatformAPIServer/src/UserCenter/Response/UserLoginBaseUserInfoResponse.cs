using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
	/// <summary>
	/// User details returned by sign-in; every nullable ID may be null depending on the request
	/// flags.
	/// </summary>
	public class UserLoginBaseUserInfoItem
	{
		/// <summary>
		/// Id is nullable, so callers must check for a value before using it.
		/// </summary>
		public long? Id { get; set; }
		public string OpenId { get; set; }
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// 姓名
		/// </summary>
		public string RealName { get; set; }

		/// <summary>
		/// 昵称
		/// </summary>
		public string NickName { get; set; }

		/// <summary>
		/// 编码
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 所属公司
		/// </summary>
		public long? CompanyId { get; set; }

		/// <summary>
		/// 所属公司编码
		/// </summary>
		public string CompanyCode { get; set; }

		/// <summary>
		/// 所属公司名称
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// 所属部门
		/// </summary>
		public long? DepartmentId { get; set; }

		/// <summary>
		/// 所属部门编码
		/// </summary>
		public string DepartmentCode { get; set; }

		/// <summary>
		/// 所属部门
		/// </summary>
		public string DepartmentName { get; set; }

		/// <summary>
		/// 是否是管理员
		/// </summary>
		public bool IsAdministrator { get; set; }

		/// <summary>
		/// 密码
		/// </summary>
		public string Password { get; set; }

		/// <summary>
		/// 登录的IP地址
		/// </summary>
		public string IPAddress { get; set; }

		/// <summary>
		/// mac地址
		/// </summary>
		public string MacAddress { get; set; }

		/// <summary>
		/// 系统编码
		/// </summary>
		public string AppID { get; set; }

		/// <summary>
		/// 签名
		/// </summary>
		public string Signature { get; set; }
	}
	/// <summary>
	/// The JSON name BaseUserInfoVO differs from the property name, so renaming the attribute
	/// breaks deserialization.
	/// </summary>
	public class UserLoginBaseUserInfoResponse : NetGatewayResponse
	{
		/// <summary>
		/// 权限WebService 返回的用户基础信息，根据参数可能为空
		/// </summary>
		[JsonProperty("BaseUserInfoVO")]
		public UserLoginBaseUserInfoItem BaseUserInfoVo { get; set; }

	}
}
