/*
 * Asks for available user codes under one company and returns BasicBaseUserAvailableCodesResponse.
 * CompanyID carries no validation attribute, so an unset value stays 0 and passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 获取可用的员工编号
    /// </summary>
	public class BasicUserAvailableCodesRequest : AbsNetGatewayRequest<BasicBaseUserAvailableCodesResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.getavailableusercode";
		}

		#region 参数
		        
		
				/// <summary>
				/// 公司ID
				/// </summary>
				public long CompanyID { get; set; }
		
		#endregion
	}
}
