/*
 * Carries an authorization code, marked Required, and an optional AppId for the
 * usercenter.authentication.logonbycode call.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 授权码登陆
    /// </summary>
    public class UserLogOnByCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.logonbycode";
        }
        /// <summary>
        /// 授权码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Code { get; set; }

        /// <summary>
        /// AppId has no Required check, unlike the AppID field of the password logon requests.
        /// </summary>
        public string AppId { get; set; }
    }
}
