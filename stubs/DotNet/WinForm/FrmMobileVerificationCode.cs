// Stand-in for DotNet.WinForm.FrmMobileVerificationCode, written from this code's calls: the SMS check before sensitive
// screens. The code is sent and checked by the user centre (…/UserCenterV42/MobileService.ashx on the back-end stand-in);
// the form answers OK only when the user centre confirms the code, and never otherwise.
using System;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class FrmMobileVerificationCode : BaseForm
    {
        private readonly TextBox txtMobile = new TextBox { Location = new Point(90, 15), Width = 150 };
        private readonly TextBox txtCode = new TextBox { Location = new Point(90, 45), Width = 150 };
        private readonly Button btnSend = new Button { Text = "获取验证码", Location = new Point(250, 13), Width = 90 };
        private readonly Button btnOK = new Button { Text = "确定", Location = new Point(170, 80), Width = 80 };
        private readonly Button btnCancel = new Button { Text = "取消", Location = new Point(260, 80), Width = 80, DialogResult = DialogResult.Cancel };

        public FrmMobileVerificationCode()
        {
            this.Text = "手机验证";
            this.ClientSize = new Size(360, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(new Label { Text = "手机号码", Location = new Point(15, 18), AutoSize = true });
            this.Controls.Add(new Label { Text = "验证码", Location = new Point(15, 48), AutoSize = true });
            this.Controls.AddRange(new Control[] { txtMobile, txtCode, btnSend, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            btnSend.Click += (s, e) => SendCode();
            btnOK.Click += (s, e) => CheckCode();
        }

        public override void FormOnLoad()
        {
            BaseUserContactEntity contact = null;
            try { contact = new BaseUserContactManager(this.UserInfo).GetObject(this.UserInfo.Id); }
            catch (Exception exception) { LogUtil.WriteException(exception); }
            if (contact != null) txtMobile.Text = contact.Mobile;
        }

        private static string ServiceUrl(string function, string mobile, string code)
        {
            return BaseBusinessLogic.GetIPAddress() + "/UserCenterV42/MobileService.ashx?function=" + function
                + "&mobile=" + Uri.EscapeDataString(mobile ?? string.Empty)
                + (code == null ? string.Empty : "&code=" + Uri.EscapeDataString(code));
        }

        private void SendCode()
        {
            string answer = DotNet.Business.Utilities.GetResponse(ServiceUrl("GetVerificationCode", txtMobile.Text.Trim(), null));
            if (!string.Equals(answer.Trim(), "true", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(this, "验证码发送失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CheckCode()
        {
            string code = txtCode.Text.Trim();
            if (code.Length == 0)
            {
                MessageBox.Show(this, AppMessage.Format(AppMessage.MSG0007, "验证码"), AppMessage.MSG0000);
                return;
            }
            string answer = DotNet.Business.Utilities.GetResponse(ServiceUrl("ValidateVerificationCode", txtMobile.Text.Trim(), code));
            if (string.Equals(answer.Trim(), "true", StringComparison.OrdinalIgnoreCase))
            {
                BaseSystemInfo.MobileValiated = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageBox.Show(this, "验证码不正确。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
