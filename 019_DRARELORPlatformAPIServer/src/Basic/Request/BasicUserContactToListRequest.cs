using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{

    /// <summary>
    /// 业务系统分页查询用户联系方式
    /// </summary>
	public class BasicUserContactToListRequest : AbsNetGatewayRequest<BasicUserContactToListResponse>
	{
		/// <summary>
		/// Paged listing of user contact details.
		/// </summary>
		protected override string ApiName()
		{
		    return "basic.usercontact.tolist";
		}

		#region 参数
            /// <summary>
            /// Range(1, 500) is inclusive, matching the message 1-500. Required
            /// adds nothing on a non-nullable int.
            /// </summary>
            [Required(ErrorMessage="{0}不能为空")]
			[Range(1,500, ErrorMessage = "{0}范围为1-500")]
			public Int32 PageSize { set; get; }

			/// <summary>
			/// An unset PageIndex is 0 and fails the range check, so callers must start pages at 1.
			/// </summary>
			[Range(1, Int32.MaxValue, ErrorMessage = "{0}范围有误")]
			public int PageIndex { get; set; }

			
		#endregion
	}
}
