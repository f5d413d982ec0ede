/*
 * Adds a protected, parameterless, void-returning delegate type to this partial form class, usable
 * by subclasses.
 */
using DRARELOR.KDGJPrint.AddBillForm;
namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 标签打印订单列表
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        protected delegate void UpdateControlText1();
    }
}
