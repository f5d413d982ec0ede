// Written from its callers (淘宝订单打印, FrmKDGJTBOrderPrintData.5.cs): no file holds this enum.
namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 增值功能(授权项)
    /// </summary>
    public enum DRARELORAddIn
    {
        /// <summary>淘宝订单接口(批量面单打印、大头笔、淘宝发件人设置)</summary>
        BS_API_TAOBAO_ORDER
    }
}
