/*
 * Looks up a single user by ID card number, with the real name carried alongside, and returns
 * BasicBaseUserResponse. Neither string has a validation attribute, so either may be null or
 * empty.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据身份证号查询
    /// </summary>
	public class BasicUserQueryByIdCardRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyidcard";
		}

		#region 参数
		        
		
				/// <summary>
				/// 用户身份证号
				/// </summary>
				public string IdCard { get; set; }
		
                
		        /// <summary>
		        /// 用户真实姓名
		        /// </summary>
                public string RealName { get; set; }
               
		#endregion
	}
}
