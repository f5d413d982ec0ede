/*
 * SMS message kinds numbered 0 to 4, from general message and verification code through to
 * recharge.
 */
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    public enum EumMsgType
    {
        Message = 0,
        /// <summary>
        /// 验证码
        /// </summary>
        ValidateCode = 1,
        Password = 2,
        AccountName = 3,
        Recharge = 4,
    }
}
