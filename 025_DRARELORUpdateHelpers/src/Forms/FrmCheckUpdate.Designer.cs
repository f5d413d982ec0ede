namespace DRARELOR.Update.Helpers
{
    partial class FrmCheckUpdate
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
            this.GifContainer = new System.Windows.Forms.PictureBox();
            this.ContainerPanel = new System.Windows.Forms.Panel();
            this.LblInfo = new System.Windows.Forms.Label();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.RestartButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GifContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // GifContainer
            // 
            this.GifContainer.Image = new System.Drawing.Bitmap(32, 32);
            this.GifContainer.Location = new System.Drawing.Point(184, 40);
            this.GifContainer.Name = "GifContainer";
            this.GifContainer.Size = new System.Drawing.Size(32, 32);
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.Location = new System.Drawing.Point(12, 12);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Size = new System.Drawing.Size(400, 160);
            // 
            // LblInfo
            // 
            this.LblInfo.Location = new System.Drawing.Point(12, 90);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(400, 23);
            this.LblInfo.Text = "正在检查更新，请稍候……";
            this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UpdateButton
            // 
            this.UpdateButton.Location = new System.Drawing.Point(212, 184);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(96, 28);
            this.UpdateButton.Text = "立即更新";
            this.UpdateButton.Visible = false;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // RestartButton
            // 
            this.RestartButton.Location = new System.Drawing.Point(316, 184);
            this.RestartButton.Name = "RestartButton";
            this.RestartButton.Size = new System.Drawing.Size(96, 28);
            this.RestartButton.Text = "重新更新";
            this.RestartButton.Visible = false;
            this.RestartButton.Click += new System.EventHandler(this.RestartButton_Click);
            // 
            // FrmCheckUpdate
            // 
            this.ClientSize = new System.Drawing.Size(424, 224);
            this.Controls.Add(this.GifContainer);
            this.Controls.Add(this.LblInfo);
            this.Controls.Add(this.ContainerPanel);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.RestartButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查更新";
            this.Load += new System.EventHandler(this.FrmCheckUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GifContainer)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.PictureBox GifContainer;
        public System.Windows.Forms.Panel ContainerPanel;
        public System.Windows.Forms.Label LblInfo;
        public System.Windows.Forms.Button UpdateButton;
        public System.Windows.Forms.Button RestartButton;
    }
}
