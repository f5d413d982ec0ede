using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    /// <summary>  
    /// 订单打印信息
    /// </summary>  
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// 点击订单号输入框
        /// </summary>
        private void txtOrders_MouseDown(object sender, MouseEventArgs e)
        {
            txtOrders.SelectAll();
        }
    }
}
