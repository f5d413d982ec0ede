// Written from its callers (淘宝订单打印, FrmKDGJTBOrderPrintData.PrintButtons.cs): no file holds this class.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class AppMsg
    {
        /// <summary>
        /// 以系统标题显示一条提示(只有确定按钮)
        /// </summary>
        public static DialogResult ShowTipForm(string message, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, icon);
        }
    }
}
