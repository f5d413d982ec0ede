using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// Value 2 is not used, so stored or compared values must be 0, 1, 3 or 4.
    /// </summary>
    public enum DatabaseOpertionEnum
    {
        /// <summary>
        /// 没有操作
        /// </summary>
        [Description("没有操作")]
        None = 0,
        /// <summary>
        /// 创建DB
        /// </summary>
        [Description("创建DB")]
        CreateDBFile = 1,
        /// <summary>
        /// 操作失败
        /// </summary>
        [Description("操作失败")]
        Failure = 3,
        /// <summary>
        /// 创建DB脚本
        /// </summary>
        [Description("创建DB脚本")]
        CreateDBScript = 4,
    }
}
