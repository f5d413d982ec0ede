// Written from its callers (淘宝订单打印, FrmKDGJTBOrderPrintData.PrintButtons.cs): no file holds this class, and nothing in the
// build turns the cloud print mode on.
namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 运行方式
    /// </summary>
    public static class Framework
    {
        /// <summary>
        /// 快递云打印方式(店铺名取 BaseSystemInfo.SpeedSearchKey)
        /// </summary>
        public static bool IsOpenKDCloudPrint { get; set; }
    }
}
