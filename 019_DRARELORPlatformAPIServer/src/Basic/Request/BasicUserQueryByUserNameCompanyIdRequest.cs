/*
 * Looks up users that match a user name within one company, returned as BasicBaseUsersResponse.
 * Both values are required. CompanyID is a plain long, so an unset 0 passes Required but fails
 * Range; for example, CompanyID = 0 yields the out-of-range message.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{

    /// <summary>
    /// 用户名和公司ID查询用户
    /// </summary>
	public class BasicUserQueryByUserNameCompanyIdRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyusernamecompanyid";
		}

		#region 参数

		/// <summary>
		/// 用户名
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string UserName { get; set; }

		/// <summary>
		/// 公司ID
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		[Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
		public long CompanyID { get; set; }
		
		#endregion
	}
}
