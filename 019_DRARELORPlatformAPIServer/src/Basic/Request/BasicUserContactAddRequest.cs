/*
 * Adds contact details for an ID that Required makes mandatory, with email, mobile and office
 * phone as optional strings and an optional email-verified flag. Because ID is nullable, leaving
 * it unset fails validation instead of silently sending 0. No Range attribute is present, so an
 * explicit 0 still passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicUserContactAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.usercontact.add";
		}

		#region 参数
        
		
				/// <summary>
				/// 主键Id
				/// </summary>
                [Required(ErrorMessage="主键Id不能为空")]
				public long? ID { get; set; }

		        
		
				/// <summary>
				/// 邮箱
				/// </summary>
				public string Email { get; set; }

		        
		
				/// <summary>
				/// 是否验证邮箱
				/// </summary>
				public bool? EmailValiated { get; set; }

		        
		
				/// <summary>
				/// 手机
				/// </summary>
				public string Mobile { get; set; }

		        
		
				/// <summary>
				/// 办公室电话
				/// </summary>
				public string Telephone { get; set; }
		
		#endregion
	}
}
