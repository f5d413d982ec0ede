using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// DoubleWrite writes to both disk and server, sitting between the other two options.
    /// </summary>
    public enum LogStorageEnum
    {
        /// <summary>
        /// 磁盘
        /// </summary>
        [Description("Disk")]
        Disk = 0,
        /// <summary>
        /// 双写
        /// </summary>
        [Description("DoubleWrite")]
        DoubleWrite = 1,
        /// <summary>
        /// 服务器
        /// </summary>
        [Description("Server")]
        Server = 2,
        /// <summary>
        /// 未知（服务端没有配置）
        /// </summary>
        [Description("Unknown")]
        Unknown = 3
    }
}
