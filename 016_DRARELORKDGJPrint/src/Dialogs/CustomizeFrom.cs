using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 登录方式选择：新版(网页云打单)、继续使用客户端，或关闭
    /// </summary>
    public class CustomizeFrom : XtraForm
    {
        private LabelControl lblTip;
        private SimpleButton btnNew;
        private SimpleButton btnOld;

        /// <summary>
        /// 选择结果："new"、"old"，关闭窗口为 "close"
        /// </summary>
        public string Checked { get; private set; }

        public CustomizeFrom()
        {
            Checked = "close";
            InitializeComponent();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Checked = "new";
            this.DialogResult = DialogResult.OK;
        }

        private void btnOld_Click(object sender, EventArgs e)
        {
            Checked = "old";
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTip = new LabelControl();
            this.btnNew = new SimpleButton();
            this.btnOld = new SimpleButton();
            this.SuspendLayout();
            this.lblTip.Location = new Point(20, 20);
            this.lblTip.Name = "lblTip";
            this.lblTip.Text = "请选择登录方式";
            this.btnNew.Location = new Point(20, 60);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(120, 30);
            this.btnNew.Text = "使用新版(网页版)";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnOld.Location = new Point(160, 60);
            this.btnOld.Name = "btnOld";
            this.btnOld.Size = new Size(120, 30);
            this.btnOld.Text = "继续使用客户端";
            this.btnOld.Click += new EventHandler(this.btnOld_Click);
            this.ClientSize = new Size(300, 110);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnOld);
            this.Name = "CustomizeFrom";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "快递管家";
            this.ResumeLayout(false);
        }
    }
}
