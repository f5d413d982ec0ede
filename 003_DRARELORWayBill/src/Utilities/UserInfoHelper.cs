/*
 * Checks an OpenId for the current logged-on user through LogOnUtilities, passing the fixed code
 * "YDGL" and that user's Id.
 */
using DotNet.Business;

namespace DRARELOR.WayBill.Utilities
{
    public static class UserInfoHelper
    {
        /// <summary>
        /// 验证OpenId是否正确
        /// </summary>
        public static bool IsExsitOpenId(string openId)
        {
            return LogOnUtilities.ValidateOpenId(DotNet.Utilities.BaseSystemInfo.UserInfo, "YDGL", DotNet.Utilities.BaseSystemInfo.UserInfo.Id, openId);
        }
    }
}
