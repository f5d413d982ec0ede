// Stand-in for DotNet.Utilities.AppMessage / MessageBoxEx, written from this code's calls: message texts and dialogs.
using System;
using System.Windows.Forms;

namespace DotNet.Utilities
{
    public class AppMessage
    {
        public static string MSG0000 = "提示信息";
        public static string MSG0007 = "{0}不能为空。";
        public static string MSG0204 = "确认要退出系统吗？";
        public static string MSG0211 = "密码错误次数超过{0}次，用户已被锁定。";
        public static string MSG0400 = "密码已超过{0}天未修改，请修改密码。";
        public static string MSG9954 = "密码";
        public static string MSG9964 = "用户名";

        public static string T()
        {
            return MSG0000;
        }

        /// <summary>string.Format with the given values; the text as it is when it has no place-holders.</summary>
        public static string Format(string text, params string[] values)
        {
            if (string.IsNullOrEmpty(text) || values == null || values.Length == 0) return text;
            return string.Format(text, values);
        }

        public static DialogResult ShowMessageBox(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowInformation(string text)
        {
            return MessageBox.Show(text, MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowMSG(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult ShowMSG(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult ShowMsg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult ShowTipMsg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>Logs the exception and shows its message.</summary>
        public static void ShowExceptionMessage(IWin32Window owner, Exception exception, string caption)
        {
            LogUtil.WriteException(exception);
            MessageBox.Show(owner, exception == null ? string.Empty : exception.Message, caption ?? MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>caption.ShowMsg(text …): the caption (e.g. AppMessage.MSG0000) shows the text in a message box.</summary>
    public static class AppMessageExtensions
    {
        public static DialogResult ShowMsg(this string caption, string text)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult ShowMsg(this string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, AppMessage.MSG0000);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
