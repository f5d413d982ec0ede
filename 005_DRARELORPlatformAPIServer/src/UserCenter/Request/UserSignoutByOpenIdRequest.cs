/*
 * Signs out the session identified by OpenID. OpenID must be a non-empty string, giving
 * "OpenID不能为空" otherwise.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 退出登录
    /// </summary>
    public class UserSignoutByOpenIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for sign-out by OpenID.
        /// </summary>
        protected override string ApiName()
        {
            // AppID, IP and MacAddress are optional strings with no validation; they are sent as
            // set, or left null.
            return "usercenter.authentication.signoutbyopenid";
        }
        /// <summary>
        /// 【验证完登录返回的登录ID】
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string OpenID { get; set; }
        /// <summary>
        /// 业务应用编号 
        /// </summary>
        public string AppID { get; set; }
        /// <summary>
        /// 业务应用的IP地址 
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 业务应用的MAC地址
        /// </summary>
        public string MacAddress { get; set; }
    }
}
