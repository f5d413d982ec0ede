/*
 * Requests mobile numbers filtered by system name, role code and company ID, all three strings
 * marked Required. Under Required's default setting, a null, empty or whitespace-only value in any
 * of them fails validation with that field's fixed message.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicUseerMobileRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.usercontact.getmobile";
		}

		#region 参数
		        
		
				/// <summary>
				/// 系统
				/// </summary>
                [Required(ErrorMessage="系统不能为空")]
				public string SystemName { get; set; }
        
		
				/// <summary>
				/// 角色编号
				/// </summary>
                [Required(ErrorMessage="角色编号不能为空")]
				public string Rolecode { get; set; }
        
		
				/// <summary>
				/// 网点编号
				/// </summary>
                [Required(ErrorMessage="网点编号不能为空")]
				public string CompanyId { get; set; }
		
		#endregion
	}
}
