using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class MessageBoxHelper
    {
        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(text, caption, buttons, icon);
        }

        public static void ShowMessageBox(string text)
        {
            ShowMessage(text, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowMessageBoxOk(string text)
        {
            ShowMessage(text, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 确认：选"确定"返回 true
        /// </summary>
        public static bool Confirm(string text)
        {
            return ShowMessage(text, AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
    }
}
