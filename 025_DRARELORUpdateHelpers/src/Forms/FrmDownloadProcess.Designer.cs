namespace DRARELOR.Update.Helpers
{
    partial class FrmDownloadProcess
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
            this.CurrentProgress = new System.Windows.Forms.ProgressBar();
            this.TotalProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // CurrentProgress
            // 
            this.CurrentProgress.Location = new System.Drawing.Point(12, 12);
            this.CurrentProgress.Name = "CurrentProgress";
            this.CurrentProgress.Size = new System.Drawing.Size(360, 23);
            // 
            // TotalProgress
            // 
            this.TotalProgress.Location = new System.Drawing.Point(12, 45);
            this.TotalProgress.Name = "TotalProgress";
            this.TotalProgress.Size = new System.Drawing.Size(360, 23);
            // 
            // FrmDownloadProcess
            // 
            this.ClientSize = new System.Drawing.Size(384, 80);
            this.Controls.Add(this.CurrentProgress);
            this.Controls.Add(this.TotalProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDownloadProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在下载更新";
            this.ControlBox = false;
            this.Shown += new System.EventHandler(this.FrmDownloadProcess_Shown);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ProgressBar CurrentProgress;
        public System.Windows.Forms.ProgressBar TotalProgress;
    }
}
