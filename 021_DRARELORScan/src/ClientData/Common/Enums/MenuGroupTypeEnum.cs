using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// Values start at 1; 0 is not a defined group.
    /// </summary>
    public enum MenuGroupTypeEnum
    {
        /// <summary>
        /// 站点
        /// </summary>
        [Description("站点")]
        Site = 1,
        /// <summary>
        /// 中心
        /// </summary>
        [Description("中心")]
        Center = 2,
        /// <summary>
        /// 工具
        /// </summary>
        [Description("工具")]
        Tools = 3,
    }
}
