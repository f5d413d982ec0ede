using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// Numeric values start at 0 here, unlike MenuGroupTypeEnum, which starts at 1.
    /// </summary>
    public enum DepartTypeEnum
    {
        /// <summary>
        /// 中心
        /// </summary>
        [Description("中心")]
        Center = 0,
        /// <summary>
        /// 网点
        /// </summary>
        [Description("网点")]
        Site = 1,
        /// <summary>
        /// 物流
        /// </summary>
        [Description("物流")]
        Flow = 2,
    }
}
