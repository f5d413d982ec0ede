using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 确认框：选"是"返回 DialogResult.OK(written from the calls of the order-edit dialogs)
    /// </summary>
    public static class MessageDxUtil
    {
        public static DialogResult ShowYesNoAndTips(string message)
        {
            return XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
