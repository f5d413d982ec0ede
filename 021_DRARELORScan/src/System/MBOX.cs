/*
 * Thin wrappers over MessageBox.Show that return the user's DialogResult. Each one first writes
 * the message to the NewLife XTrace log, tagged 【弹框】. The bool flag switches the buttons from OK
 * to OK plus Cancel. The variants differ only in box options, icon choice or extra text.
 */
using System.Windows.Forms;
using NewLife;
using NewLife.Log;

namespace System
{
    public class MBOX
    {
        public static DialogResult Show(string msg, string title = "提示信息", bool hasCancelBtn = false)
        {
            var btn = MessageBoxButtons.OK;
            if (hasCancelBtn)
            {
                btn = MessageBoxButtons.OKCancel;
            }
            XTrace.WriteLine("【弹框】" + msg);
            return MessageBox.Show(msg, title, btn,MessageBoxIcon.Information);
        }
        public static DialogResult ShowTop(string msg, string title = "提示信息", bool hasCancelBtn = false)
        {
            var btn = MessageBoxButtons.OK;
            if (hasCancelBtn)
            {
                btn = MessageBoxButtons.OKCancel;
            }
            XTrace.WriteLine("【弹框】" + msg);
            // DefaultDesktopOnly makes the box appear on the active desktop.
            return MessageBox.Show(msg, title, btn, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// The caller picks both buttons and icon; Information and OK are only defaults.
        /// </summary>
        public static DialogResult ShowIcon(string msg, string title = "提示信息", MessageBoxButtons btns = MessageBoxButtons.OK, MessageBoxIcon icon=MessageBoxIcon.Information)
        {
            XTrace.WriteLine("【弹框】" + msg);
            return MessageBox.Show(msg, title, btns, icon);
        }
        /// <summary>
        /// 基础资料专用
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        /// <param name="hasCancelBtn"></param>
        /// <returns></returns>
        public static DialogResult ShowForBasicData(string msg, string title = "提示信息", bool hasCancelBtn = false)
        {
            var btn = MessageBoxButtons.OK;
            if (hasCancelBtn)
            {
                btn = MessageBoxButtons.OKCancel;
            }

            // The hint is appended before logging, so the log line carries it too.
            msg += "\r\n点击确认退出修改";
            XTrace.WriteLine("【弹框】" + msg);
            return MessageBox.Show(msg, title, btn, MessageBoxIcon.Information);
        }
    }
}
