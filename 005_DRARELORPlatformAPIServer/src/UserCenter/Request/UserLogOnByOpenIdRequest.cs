/*
 * Carries OpenID logon data for usercenter.authentication.logonbyopenid. OpenID and AppID are
 * Required, and unlike the other logon requests with the same flag set, there is no Password.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 用户登陆-OpenID
    /// </summary>
    public class UserLogOnByOpenIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.logonbyopenid";
        }

        [Required(ErrorMessage = "{0}不能为空")]
        public string OpenID { get; set; }

        public bool Encrypted { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string AppID { get; set; }

        public bool GetIndentitys { get; set; }

        public bool GetRoles { get; set; }
        public bool GetModules { get; set; }

        /// <summary>
        /// SourceType reads "client" until changed; IP, MacAddress and ComputerName start null.
        /// </summary>
        public string SourceType { get; set; } = "client";
        public string IP { get; set; }
        public string MacAddress { get; set; }
        public string ComputerName { get; set; }
    }
}
