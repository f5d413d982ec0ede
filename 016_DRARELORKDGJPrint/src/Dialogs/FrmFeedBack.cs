using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 建议反馈：以邮件发送(设置 FeedBackMail、FeedBackMailPassword、FeedBackMailTo、FeedBackMailHost)
    /// </summary>
    public class FrmFeedBack : BaseForm
    {
        private MemoEdit txtContent;
        private SimpleButton btnSend;

        public FrmFeedBack()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string account = ConfigurationManager.AppSettings["FeedBackMail"];
            string to = ConfigurationManager.AppSettings["FeedBackMailTo"];
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(to) || string.IsNullOrEmpty(txtContent.Text))
            {
                XtraMessageBox.Show("请填写反馈内容(反馈邮箱在配置文件中设置)", AppMessage.MSG0000);
                return;
            }
            bool sent = MailHelper.SendMail(account, ConfigurationManager.AppSettings["FeedBackMailPassword"], BaseSystemInfo.CurrentUserName,
                new[] { to }, "建议反馈", txtContent.Text, null, ConfigurationManager.AppSettings["FeedBackMailHost"] ?? "127.0.0.1");
            XtraMessageBox.Show(sent ? "反馈已发送" : "反馈发送失败", AppMessage.MSG0000);
        }

        private void InitializeComponent()
        {
            this.txtContent = new MemoEdit();
            this.btnSend = new SimpleButton();
            this.SuspendLayout();
            this.txtContent.Location = new Point(12, 12);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new Size(368, 180);
            this.btnSend.Location = new Point(300, 200);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(80, 26);
            this.btnSend.Text = "提交";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.ClientSize = new Size(392, 238);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.btnSend);
            this.Name = "FrmFeedBack";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "建议反馈";
            this.ResumeLayout(false);
        }
    }
}
