/*
 * Looks up a user by login name within one company, returning BasicBaseUsersResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 公司+登录名查询用户
    /// </summary>
    public class BasicUserQueryByUserNameCompanyIdRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
    {
        /// <summary>
        /// Returns the fixed method name. UserName must be non-null and non-empty, and CompanyID
        /// must be at least 1, so an unset 0 fails. The {0} in each message becomes the property
        /// name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.user.querybyusernamecompanyid";
        }
        
        /// <summary>
        /// 登录账号
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string UserName { get; set; }

        /// <summary>
        /// 公司Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long CompanyID { get; set; }
        
    }
}
