using System.ComponentModel;


namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 扫描类型
    /// </summary>
    public enum ScanTypeEnum
    {
        /// <summary>
        /// 派件扫描
        /// </summary>
        [Description(@"04")]
        派件扫描 = 0,
        /// <summary>
        /// 称重收件扫描
        /// </summary>
        [Description(@"12")]
        称重收件扫描 = 1,
        /// <summary>
        /// 称重发件扫描
        /// </summary>
        [Description(@"20")]
        称重发件扫描 = 2,
        /// <summary>
        /// 称重到件扫描
        /// </summary>
        [Description(@"30")]
        称重到件扫描 = 3
    }
}
