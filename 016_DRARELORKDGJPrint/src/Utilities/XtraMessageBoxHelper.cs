using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class XtraMessageBoxHelper
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// 确认框，选“是”返回 true
        /// </summary>
        public static bool Confirm(string text)
        {
            return XtraMessageBox.Show(text, AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
