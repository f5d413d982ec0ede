/*
 * Requests the manager contact records for one company, typed as
 * BasicBaseUserContactMainInfoResponse. CompanyID has no validation attribute, so 0 is accepted as
 * it is.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 网点经理
    /// </summary>
	public class BasicUserContactQueryManagersRequest : AbsNetGatewayRequest<BasicBaseUserContactMainInfoResponse>
	{
		protected override string ApiName()
		{
		    return "basic.usercontact.querymanagers";
		}

		#region 参数
		        
		
				/// <summary>
				/// 公司ID
				/// </summary>
                
				public long CompanyID { get; set; }
		
		#endregion
	}
}
