/*
 * Updates one contact record, identified by ID, with a new mobile number and the modifying user's
 * ID. Telephone, QQ, email, Yixin and the mobile-verified flag are optional. The three required
 * values are nullable longs, so Required catches them when left unset, while no Range check
 * applies, so 0 passes. Mobile is a long here rather than a string as in the contact add request,
 * so the caller must supply it as a number.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicUserContactUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.usercontact.update";
		}

		#region 参数
        
				/// <summary>
				/// 主键ID
				/// </summary>
                [Required(ErrorMessage="主键Id不能为空")]
				public long? ID { get; set; }

		        
		
				/// <summary>
				/// 移动电话
				/// </summary>
                [Required(ErrorMessage="移动电话Mobile不能为空")]
				public long? Mobile { get; set; }

		        
		
				/// <summary>
				/// 修改人主键
				/// </summary>
                [Required(ErrorMessage="修改人主键ModifiedUserId不能为空")]
				public long? ModifiedUserId { get; set; }

		        
		
				/// <summary>
				/// 办公室电话
				/// </summary>
				public string Telephone { get; set; }

		        
		
				/// <summary>
				/// Q Q
				/// </summary>
				public string QQ { get; set; }

		        
		
				/// <summary>
				/// 电子邮件
				/// </summary>
				public string Email { get; set; }

		        
		
				/// <summary>
				/// 易信
				/// </summary>
				public string Yixin { get; set; }

		        
		
				/// <summary>
				/// 是否验证电话
				/// </summary>
				public bool? MobileValiated { get; set; }
		
		#endregion
	}
}
