using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 同步数据：等待登录后开始的基础数据同步（Synchronous.GetFromService）完成，完成后返回 OK
    /// </summary>
    public class FrmLoadData : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Timer timerCheck;

        public FrmLoadData()
        {
            InitializeComponent();
        }

        private void timerCheck_Tick(object sender, EventArgs e)
        {
            if (BaseSystemInfo.Synchronized)
            {
                this.timerCheck.Enabled = false;
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.timerCheck = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(20, 24);
            this.lblMessage.Text = "正在同步基础数据，请稍候……";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 60);
            this.btnCancel.Text = "取消";
            this.timerCheck.Enabled = true;
            this.timerCheck.Interval = 500;
            this.timerCheck.Tick += new System.EventHandler(this.timerCheck_Tick);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoadData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "同步数据";
            this.ResumeLayout(false);
        }
    }
}
