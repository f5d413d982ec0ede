using System;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 版本帮助类
    /// </summary>
    public class VersionHelper
    {
        /// <summary>
        /// 验证版本有效性
        /// </summary>
        /// <param name="oldVersion">原版本号</param>
        /// <param name="newVersion">新版本号</param>
        /// <returns>true:有效 false:无效</returns>
        public static bool ValidateVersion(string oldVersion, string newVersion)
        {
            //如果允许版本降级
            if (ServerConfig.Degrade)
            {
                return new Version(oldVersion) != new Version(newVersion);
            }
            return new Version(oldVersion) < new Version(newVersion);
        }
    }
}
