/*
 * Shapes of a version-check reply: CheckVersionRes carries the message, status flag and status
 * code, with the details in result as a VersionEntity. That entity says whether an upgrade exists
 * and whether it is forced, and gives the download address, update notes, edition number, edition
 * mark and package hash.
 */
namespace DRARELOR.Scan.Update
{
    public class CheckVersionRes
    {
        public string message { get; set; }

        public VersionEntity result { get; set; }

        public bool status { get; set; }

        public string statusCode { get; set; }
    }

    public class VersionEntity
    {
        public bool upgrade { get; set; }

        public string downloadAddress { get; set; }

        public bool force { get; set; }


        /// <summary>
        /// 更新说明
        /// </summary>
        public string updateExplain { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string editionNum { get; set; }

        /// <summary>
        /// 如果是测试版，此字段会有值
        /// </summary>
        public string editionMark { get; set; }

        /// <summary>
        /// 更新包的校验值
        /// </summary>
        public string hashcode { get; set; }
        /// <summary>
        /// 请求响应时间
        /// </summary>
        public string RequestTime { get; set; }

        /// <summary>
        /// 当前版本
        /// </summary>
        public string CurrentVertion { get; set; }
    }
}
