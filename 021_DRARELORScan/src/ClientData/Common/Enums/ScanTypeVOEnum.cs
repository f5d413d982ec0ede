using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// 扫描类型
    /// </summary>
    public enum ScanTypeVOEnum
    {
        /// <summary>
        /// 收件
        /// </summary>
        [Description("收件")]
        收件 = 0,
        /// <summary>
        /// 发件
        /// </summary>
        [Description("发件")]
        发件 = 1,
        /// <summary>
        /// 到件
        /// </summary>
        [Description("到件")]
        到件 = 2,
        /// <summary>
        /// 派件
        /// </summary>
        [Description("派件")]
        派件 = 3
    }
}
