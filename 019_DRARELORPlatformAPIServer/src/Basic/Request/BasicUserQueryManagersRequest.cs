/*
 * Requests the managers of one company as BasicBaseUsersResponse, the user-record counterpart of
 * the contact-manager request. CompanyID is unvalidated, so 0 passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 网点经理
    /// </summary>
	public class BasicUserQueryManagersRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querymanagers";
		}

		#region 参数
		        
		
				/// <summary>
				/// 公司ID
				/// </summary>
                
				public long CompanyID { get; set; }
		
		#endregion
	}
}
