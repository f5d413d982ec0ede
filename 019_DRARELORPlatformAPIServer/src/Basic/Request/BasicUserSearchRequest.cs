/*
 * Filters users by keyword for a paged search, returning BasicBaseUserSearchResponse. The keyword
 * is mandatory and the company scope is optional.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 基类表#BaseUser的通讯录页面根据关键字过滤查询
    /// </summary>
	public class BasicUserSearchRequest : AbsNetGatewayRequest<BasicBaseUserSearchResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.search";
		}

		#region 参数
        /// <summary>
        /// Under its default setting, Required rejects null, empty and whitespace-only keywords,
        /// and {0} becomes the property name Keyword in the message.
        /// </summary>
        [Required(ErrorMessage="{0}不能为空")]
		public string Keyword { set; get; }

		public long? CompanyID { set; get; }

        public CompanyFilterEnum CompanyFilter { set; get; }
        
        /// <summary>
        /// Range(1, 500) is inclusive, matching the 1-500 message.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
		public Int32 PageSize { set; get; }
        
		/// <summary>
		/// The lower bound of 1 is inclusive, so an unset PageIndex of 0 fails validation.
		/// </summary>
		[Range(1, Int32.MaxValue, ErrorMessage = "{0}范围有误")]
		public int PageIndex { get; set; }
        #endregion
	}
}
