namespace DRARELOR.Scan.Client.Services
{
    /// <summary>
    /// Selects which local store a query targets; the numeric values are the stored identity, so
    /// keep them fixed.
    /// </summary>
    public enum DbKinds
    {
        /// <summary>
        /// 运行库
        /// </summary>
        Runtime = 0,
        /// <summary>
        /// 资料库
        /// </summary>
        Backup = 1,
        /// <summary>
        /// 备份资料库
        /// </summary>
        Backup2 = 2,
        /// <summary>
        /// 失败库
        /// </summary>
        Fail = 3
    }
}
