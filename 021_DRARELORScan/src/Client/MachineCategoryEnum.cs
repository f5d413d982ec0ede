namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 设备类型枚举
    /// </summary>
    public enum MachineCategoryEnum
    {
        /// <summary>
        /// 狂扫
        /// </summary>
        狂扫 = 1,

        /// <summary>
        /// 快手
        /// </summary>
        快手 = 2,

        /// <summary>
        /// 二维码
        /// </summary>
        二维码 = 3
    }
}
