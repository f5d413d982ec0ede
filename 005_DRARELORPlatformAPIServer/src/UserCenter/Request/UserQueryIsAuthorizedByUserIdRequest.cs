/*
 * Asks whether a user holds a given permission in an application. UserId, AppId and PermissionCode
 * are validated, while PermissionName and IgnoreAdministrator are optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 根据用户编号查询授权验证
    /// </summary>
    public class UserQueryIsAuthorizedByUserIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the authorization check.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authorization.queryisauthorizedbyuserid";
        }
        /// <summary>
        /// The {0} in the message is replaced by the member name, giving "UserId不能为空". The Range
        /// bounds bind to the double overload, so the id is compared as a number of at least 1, and
        /// 0 fails.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        /// <summary>
        /// 用户编号【必填】
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// An empty or whitespace AppId fails with "AppId不能为空".
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        /// <summary>
        /// 应用编号【必填】
        /// </summary>
        public string AppId { get; set; }
        /// <summary>
        /// 权限名称
        /// </summary>
        public string PermissionName { get; set; }
        /// <summary>
        /// PermissionCode is required, while PermissionName is not.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        /// <summary>
        /// 权限编码
        /// </summary>
        public string PermissionCode { get; set; }
        /// <summary>
        /// 是否忽略管理员
        /// </summary>
        public bool IgnoreAdministrator { get; set; }
    }
}
