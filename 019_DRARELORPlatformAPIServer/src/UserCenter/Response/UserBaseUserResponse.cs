using System.Collections.Generic;

using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
	/// <summary>
	/// One page of users; RecordCount is the total across all pages, not the length of BaseUsers.
	/// </summary>
	public class UserBaseUserItem
	{
		/// <summary>
		/// 用户列表
		/// </summary>
		public List<BasicBaseUserItem> BaseUsers { get; set; }

		/// <summary>
		/// 每页显示数量
		/// </summary>
		public int PageSize { get; set; }

		/// <summary>
		/// 页码
		/// </summary>
		public int PageIndex { get; set; }

		/// <summary>
		/// 记录总数
		/// </summary>
		public int RecordCount { get; set; }
	}
	/// <summary>
	/// The payload is a single paged object, not an array.
	/// </summary>
	public class UserBaseUserResponse : NetGatewayResponse<UserBaseUserItem>
	{

	}
}
