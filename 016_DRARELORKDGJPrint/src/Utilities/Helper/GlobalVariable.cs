using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 当前登录的信息
    /// </summary>
    public static class GlobalVariable
    {
        /// <summary>
        /// 登录用户的账号(运单的创建人)
        /// </summary>
        public static string LoginUserId()
        {
            return BaseSystemInfo.UserInfo == null ? BaseSystemInfo.CurrentUserName : BaseSystemInfo.UserInfo.UserName;
        }
    }
}
