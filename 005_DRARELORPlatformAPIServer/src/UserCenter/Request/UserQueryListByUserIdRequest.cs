/*
 * Lists the permissions of a user within an application and returns a module response. UserId is a
 * string here, not a long, and neither field is validated.
 */
using DRARELOR.Platform.API.Server.UserCenter.Response;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
   /// <summary>
   /// 根据用户查看权限列表
   /// </summary>
    public class UserQueryListByUserIdRequest : AbsNetGatewayRequest<UserBaseModuleResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the permission list query.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authorization.querylistbyuserid";
        }
        /// <summary>
        /// 用户编号【必选】
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 应用ID【必选】
        /// </summary>
        public string AppId { get; set; }
    }
}
