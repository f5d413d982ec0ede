namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// Reply shape: code with a string data payload; see code for the value meaning already up to
    /// date.
    /// </summary>
    public class ZALRORELModel
    {
        /// <summary>
        /// 102 表示已经是最新版本了
        /// </summary>
        public int code { get; set; }

        public string data { get; set; }
    }

    /// <summary>
    /// The property names stay lower-case to mirror the keys in the service reply.
    /// </summary>
    public class CheckVersionRes
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 结果实体
        /// </summary>
        public VersionEntity result { get; set; }

        /// <summary>
        /// 查看接口状态
        /// </summary>
        public bool status { get; set; }

        /// <summary>
        /// 返回的内容
        /// </summary>
        public string statusCode { get; set; }
    }

    /// <summary>
    /// RequestTime has an internal setter, so Newtonsoft.Json leaves it unset when deserializing by
    /// default; only code in this assembly can fill it.
    /// </summary>
    public class VersionEntity
    {
        /// <summary>
        /// 是否有新版
        /// 升级: true或false, 如果需要升级, 则告知用户有新的修复补丁/新版本
        /// </summary>
        public bool upgrade { get; set; }

        /// <summary>
        /// 资源地址
        /// </summary>
        public string downloadAddress { get; set; }

        /// <summary>
        /// 是否强制升级 : true或false, 如果强制升级, 则用户没有取消升级选项, 必须重启程序强制升级
        /// </summary>
        public bool force { get; set; }
        /// <summary>
        /// 升级内容
        /// </summary>
        public string updateExplain { get; set; }
        /// <summary>
        /// 新的版本号
        /// </summary>
        public string editionNum { get; set; }
        /// <summary>
        /// 新的版本号
        /// </summary>
        public string editionMark { get; set; }
        /// <summary>
        /// hashcode
        /// </summary>
        public string hashcode { get; set; }

        /// <summary>
        /// 当前的版本号 2.1.5
        /// </summary>
        public string CurrentVertion { get; set; }

        /// <summary>
        /// 请求的时间
        /// </summary>
        public string RequestTime { get; internal set; }
    }

}
