/*
 * Defines the shapes of the version-check response. ZALRORELModel is the outer envelope, and its
 * data string holds a serialized CheckVersionRes. That wraps a VersionEntity describing the
 * available build. UpdateService parses both layers and saves the CheckVersionRes to the marker
 * file, which CheckFile reads back.
 */
using System.Security.Cryptography;

namespace DRARELOR.Scan.Update
{
    public class ZALRORELModel
    {
        public int code { get; set; }

        /// <summary>
        /// Holds JSON text rather than an object, so it is deserialized a second time.
        /// </summary>
        public string data { get; set; }
    }

    #region 检查版本响应数据

    public class CheckVersionRes
    {
        public string message { get; set; }

        /// <summary>
        /// A null result is treated as a failed check by both CheckUpdate and CheckFile.
        /// </summary>
        public VersionEntity result { get; set; }

        public bool status { get; set; }

        public string statusCode { get; set; }
    }

    /// <summary>
    /// UpdateService branches only on upgrade and force, and fills in RequestTime and
    /// CurrentVertion itself before saving.
    /// </summary>
    public class VersionEntity
    {
        //
        // 摘要:
        //     标志位，是否需要更新
        public bool upgrade { get; set; }

        //
        // 摘要:
        //     远程升级包下载地址
        public string downloadAddress { get; set; }

        //
        // 摘要:
        //     是否强制升级
        public bool force { get; set; }

        //
        // 摘要:
        //     升级说明
        public string updateExplain { get; set; }

        //
        // 摘要:
        //     新版本号，只是返回给前端用来确认显示
        public string editionNum { get; set; }

        //
        // 摘要:
        //     新版本对应的标志位，只是返回给前端，用来确认
        public string editionMark { get; set; }

        //
        // 摘要:
        //     zip包的hash
        public string hashcode { get; set; }

        /// <summary>
        /// 升级检查请求时间
        /// </summary>
        public string RequestTime { get; internal set; }


        /// <summary>
        /// 当前版本号
        /// </summary>
        public string CurrentVertion { get; set; }
    }
    #endregion
}
