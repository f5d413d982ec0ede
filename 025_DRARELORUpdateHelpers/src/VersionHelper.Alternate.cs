/*
 * Decides whether a server version replaces the local one. When ServerConfig.DegradeVersion is
 * set, any difference counts. Otherwise, only a newer version counts.
 */
using System;

namespace DRARELOR.Update.Helpers
{
    public class VersionHelper
    {
        //默认升级
        /// <summary>
        /// 验证是否需要再去升级， 降级
        /// </summary>
        public static bool ValidateVersion(string oldVersion, string newVersion)
        {
            if (!string.IsNullOrEmpty(ServerConfig.DegradeVersion))
            {
                // For example, local 2.0 with server 1.9 gives true here, but false without a
                // degrade version.
                return new Version(oldVersion) != new Version(newVersion);
            }
            return new Version(oldVersion) < new Version(newVersion);
        }
    }
}
