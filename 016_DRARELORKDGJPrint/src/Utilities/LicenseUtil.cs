// Stand-in for the licence's add-in check, written from its callers (淘宝订单打印, FrmKDGJTBOrderPrintData.5.cs): no file
// holds this class, and the licence it asks can't be had here. The check stays in force: this install holds no add-in.
namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 授权：是否有某个增值功能
    /// </summary>
    public static class LicenseUtil
    {
        public static bool HasAddInItem(DRARELORAddIn item)
        {
            return false;
        }
    }
}
