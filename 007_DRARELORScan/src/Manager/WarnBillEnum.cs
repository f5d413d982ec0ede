using System.ComponentModel;

namespace DRARELOR.Scan.Manager
{
    /// <summary>
    /// 警告包裹类型
    /// </summary>
    public enum WarnBillEnum : int
    {
        /// <summary>
        /// 待上门
        /// </summary>
        [Description("待上门")]
        WantedBill = 3,
        /// <summary>
        /// 应到货
        /// </summary>
        [Description("应到货")]
        PromiseReach = 8,
    }


}
