using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 登录风险较高时的手机验证码验证(御城河)
    /// </summary>
    public class FrmUserVerify : XtraForm
    {
        private readonly string mobile;
        private readonly UserInfoEntity user;
        private readonly string ip;
        private string verifyToken;
        private LabelControl lblMobile;
        private TextEdit txtCaptcha;
        private SimpleButton btnSend;
        private SimpleButton btnOK;

        public FrmUserVerify(string mobile, UserInfoEntity user, string ip)
        {
            this.mobile = mobile;
            this.user = user;
            this.ip = ip;
            InitializeComponent();
            lblMobile.Text = "手机号：" + mobile;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string result = YchClientHelp.YCHVerifyToken(BaseSystemInfo.Ati, mobile, BaseSystemInfo.Ati, user, ip, out verifyToken);
            if (result == "success")
            {
                result = YchClientHelp.YCHSendVerifyCode(verifyToken, user);
            }
            if (result != "success")
            {
                XtraMessageBox.Show("发送验证码失败:" + result, AppMessage.MSG0000);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string verifyResult;
            string result = YchClientHelp.YCHCheckVerifyCode(verifyToken, txtCaptcha.Text.Trim(), user, out verifyResult);
            if (result == "success")
            {
                result = YchClientHelp.YCHIsVerifyPassed(verifyToken, user, out verifyResult);
            }
            if (result == "success")
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            XtraMessageBox.Show("验证码验证失败:" + result, AppMessage.MSG0000);
        }

        private void InitializeComponent()
        {
            this.lblMobile = new LabelControl();
            this.txtCaptcha = new TextEdit();
            this.btnSend = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.SuspendLayout();
            this.lblMobile.Location = new Point(20, 20);
            this.lblMobile.Name = "lblMobile";
            this.txtCaptcha.Location = new Point(20, 50);
            this.txtCaptcha.Name = "txtCaptcha";
            this.txtCaptcha.Size = new Size(160, 24);
            this.btnSend.Location = new Point(190, 49);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(100, 26);
            this.btnSend.Text = "发送验证码";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnOK.Location = new Point(190, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 26);
            this.btnOK.Text = "验证";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.ClientSize = new Size(310, 130);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtCaptcha);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnOK);
            this.Name = "FrmUserVerify";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "手机验证";
            this.ResumeLayout(false);
        }
    }
}
