namespace DRARELOR.Update.Helpers
{
    partial class FrmUpdateSuccess
    {
        private System.ComponentModel.IContainer components = null;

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
            this.LblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblMessage
            // 
            this.LblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Text = "更新成功，程序已是最新版本。";
            this.LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmUpdateSuccess
            // 
            this.Controls.Add(this.LblMessage);
            this.Name = "FrmUpdateSuccess";
            this.Size = new System.Drawing.Size(400, 160);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LblMessage;
    }
}
