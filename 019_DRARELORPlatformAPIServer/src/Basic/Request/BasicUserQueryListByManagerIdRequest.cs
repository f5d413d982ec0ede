/*
 * Pages through the users under one manager, returning BasicBaseUserListResponse. ManagerId,
 * PageIndex and PageSize carry no validation attributes, so all three default to 0 and pass
 * unchanged, unlike the search request, which requires PageSize between 1 and 500.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据经理ID查询所有的下属
    /// </summary>
	public class BasicUserQueryListByManagerIdRequest : AbsNetGatewayRequest<BasicBaseUserListResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querylistbymanagerid";
		}

		#region 参数
		        
		
				/// <summary>
				/// 经理ID
				/// </summary>
				public long ManagerId { get; set; }

		        
		
				/// <summary>
				/// 页码
				/// </summary>
				public int PageIndex { get; set; }

		        
		
				/// <summary>
				/// 每页记录数
				/// </summary>
				public int PageSize { get; set; }
		
		#endregion
	}
}
