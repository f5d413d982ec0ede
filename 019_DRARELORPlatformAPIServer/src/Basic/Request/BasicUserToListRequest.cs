/*
 * Pages through users filtered by company name and department name, returning
 * BasicBaseUserListResponse. No property has a validation attribute, so every filter is optional,
 * and PageIndex and PageSize pass unchecked even at 0 or below.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 分页查询用户列表
    /// </summary>
	public class BasicUserToListRequest : AbsNetGatewayRequest<BasicBaseUserListResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.tolist";
		}

		#region 参数
		
		        
		
		        /// <summary> 公司名称
		        /// </summary>
		        public string CompanyName { get; set; }
		        
		
		        /// <summary> 部门名称
		        /// </summary>
		        public string DepartmentName { get; set; }
		        
		
		        /// <summary>页码
		        /// </summary>
		        public Int32 PageIndex { set; get; }

		        
		
		        /// <summary>
		        /// 记录条数
		        /// </summary>
		        public Int32 PageSize { set; get; }
		
		#endregion
	}
}
