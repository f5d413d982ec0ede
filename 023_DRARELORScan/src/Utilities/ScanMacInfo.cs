using System;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// Pairs the Mac address text with a version string.
    /// </summary>
    public class ScanMacInfo
    {
        /// <summary>
        /// Mac地址
        /// </summary>
        public string Macs { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
    }
}
