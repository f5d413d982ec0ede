namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// Levels rise in severity, so a threshold can be compared numerically.
    /// </summary>
    public enum LogLevelEnum
    {
        /// <summary>
        /// 调试
        /// </summary>
        Debug =0,
        /// <summary>
        /// 信息
        /// </summary>
        Info = 1,
        /// <summary>
        /// 警告
        /// </summary>
        Warn = 2,
        /// <summary>
        /// 异常
        /// </summary>
        Error =3,
        /// <summary>
        /// 严重
        /// </summary>
        Fatal =4

    }
}
