/*
 * Holds the sign-on service's token response: the access and refresh tokens, user id, scope and
 * expiry time, plus error, description and message fields for a failed request.
 */
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.SSO
{
    public class AccessTokenModel
    {
        /// <summary>
        /// 登录的访问令牌
        /// </summary>
        public string access_token { get; set; }
        /// <summary>
        /// 刷新令牌
        /// </summary>
        public string refresh_token { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// API权限范围
        /// </summary>
        public string scope { get; set; }
        /// <summary>
        /// token到期时间
        /// </summary>
        public int expires_in  { get; set; }

        /// <summary>
        /// These repeat SSOBaseModel's fields directly, because this class does not inherit from
        /// it.
        /// </summary>
        public string error { get; set; }
        public string error_description { get; set; }

        public string message { get; set; }
    }
}
