namespace DRARELOR.Scan.Update
{
    partial class FormDownload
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
            this.bgWorkerDownloadFile = new System.ComponentModel.BackgroundWorker();
            this.Txt_Progress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bgWorkerDownloadFile
            // 
            this.bgWorkerDownloadFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorkerDownloadFileDoWork);
            this.bgWorkerDownloadFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorkerDownloadFileRunWorkerCompleted);
            // 
            // Txt_Progress
            // 
            this.Txt_Progress.Location = new System.Drawing.Point(12, 20);
            this.Txt_Progress.Name = "Txt_Progress";
            this.Txt_Progress.Size = new System.Drawing.Size(360, 23);
            this.Txt_Progress.Text = "0%";
            this.Txt_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormDownload
            // 
            this.ClientSize = new System.Drawing.Size(384, 61);
            this.Controls.Add(this.Txt_Progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在下载更新";
            this.Load += new System.EventHandler(this.FormDownload_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.BackgroundWorker bgWorkerDownloadFile;
        internal System.Windows.Forms.Label Txt_Progress;
    }
}
