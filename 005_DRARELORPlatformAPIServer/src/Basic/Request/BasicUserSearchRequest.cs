/*
 * Paged keyword search for users, returning BasicBaseUserSearchResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据姓名、账户、手机号获取到FromDsp用户列表的查询服务请求
    /// </summary>    
    public class BasicUserSearchRequest : AbsNetGatewayRequest<BasicBaseUserSearchResponse>
    {
        /// <summary>
        /// Returns the fixed method name. Keyword must be non-empty, PageSize must lie in 1 to 500
        /// and PageIndex must be at least 1. Both ints default to 0, so each fails unless set; for
        /// example, PageSize 20 with PageIndex 1 passes.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.user.search";
        }
        /// <summary>
        /// 关键词
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Keyword { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex { get; set; }
    }
}
