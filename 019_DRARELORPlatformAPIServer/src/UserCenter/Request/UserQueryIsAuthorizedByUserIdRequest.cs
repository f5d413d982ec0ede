/*
 * Request asking whether a user holds a permission code within an app. Its reply is
 * UserIsAuthorizedByUserIdResponse, whose ResultData reads the JSON Data value. UserId must lie in
 * 1..long.MaxValue, so 0 or a negative ID fails validation, while Required on the long itself
 * always passes. AppId and PermissionCode must be non-empty. PermissionName is optional, and
 * IgnoreAdministrator defaults to false.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    ///根据UserId验证是否有权限
    /// </summary>
    public class UserQueryIsAuthorizedByUserIdRequest : AbsNetGatewayRequest<UserIsAuthorizedByUserIdResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.isauthorized";
        }

        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage = "[0]不能为空"), Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }


        /// <summary>
        /// 应用编码
        /// </summary> 
        [Required(ErrorMessage = "[0]不能为空")]
        public string AppId { get; set; }

        /// <summary>
        /// 权限名称
        /// </summary>		
        public string PermissionName { get; set; }

        /// <summary>
        /// 权限编码
        /// </summary> 
        [Required(ErrorMessage = "[0]不能为空")]
        public string PermissionCode { get; set; }

        /// <summary>
        /// 是否忽略管理员
        /// </summary> 
        public bool IgnoreAdministrator { get; set; } = false;

    }
}
