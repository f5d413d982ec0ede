/*
 * Exchanges the login code returned after authentication for the current user's information. The
 * result is returned as an SSOUserInfoResponse.
 */
using DRARELOR.Platform.API.Server.UserCenter.Response;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
   /// <summary>
   /// 获取当前登录人的信息
   /// </summary>
    public class UserQueryUserInfoByCodeRequest : AbsNetGatewayRequest<SSOUserInfoResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the lookup by login code.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authentication.queryuserinfobycode";
        }
        /// <summary>
        /// 验证完登录返回的登录代码
        /// </summary>
        public string Code { get; set; }
    }
}
