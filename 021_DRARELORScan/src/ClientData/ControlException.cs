/*
 * Carries a control, an error code and a flag for showing a message box along with the message. A
 * handler further up can then report the error and act on that control.
 */
using System;
using System.Windows.Forms;

/****
 * 这个异常类比较独特，方便主窗体统一捕捉异常并弹出错误提示信息
 * 功能于这样，
 * 捕捉ControlException，
 * 弹出错误信息，弹出后，自动给lastControl获得焦点，让主窗体不会因异常而失去焦点。
 * **/

namespace DRARELOR.Scan.ClientData
{
	public class ControlException : Exception
	{
		/// <summary>
		/// 此控件需设为enable状态
		/// </summary>
		public Control Control { get; set; }
		public int ErrCode { get; set; }
		/// <summary>
		/// 弹出界面的提示消息
		/// </summary>
		public bool ShowMsgBox { get; set; }

		public ControlException(Control control, int errCode, string message, bool ShowMsgBox = true)
				: base(message)
		{
			this.Control = control;
			this.ErrCode = errCode;
			this.ShowMsgBox = ShowMsgBox;
		}
	}
}
