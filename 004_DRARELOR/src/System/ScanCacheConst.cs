namespace System
{
    /// <summary>
    /// Key names for cached device values; renaming a constant changes the key, so entries stored
    /// under the old name are no longer found.
    /// </summary>
    public static class ScanCacheConst
    {
        /// <summary>
        /// 设备MAC地址
        /// </summary>
        public const string MAC = "MAC";
        /// <summary>
        /// 设备编号
        /// </summary>
        public const string DEVICEID = "DEVICEID";
        /// <summary>
        /// 设备IP地址
        /// </summary>
        public const string LOCALIP = "LOCALIP";
        /// <summary>
        /// 设备最后一次扫描时间
        /// </summary>
        public const string LASTSCANTIME = "LASTSCANTIME";
        /// <summary>
        /// 工号密文更新验证
        /// </summary>
        public const string NEWPWDTEST = "NEWPWDTEST";
    }
}
