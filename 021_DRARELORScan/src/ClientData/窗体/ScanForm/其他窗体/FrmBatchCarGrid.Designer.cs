namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    partial class FrmBatchCarGrid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchCarGrid));
            this.pnlTruck = new System.Windows.Forms.Panel();
            this.btnConfirm = new CxFlatUI.Controls.CxFlatButton();
            this.SuspendLayout();
            this.pnlTruck.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlTruck.Location = new System.Drawing.Point(0, 8);
            this.pnlTruck.Name = "pnlTruck";
            this.pnlTruck.Size = new System.Drawing.Size(1059, 448);
            this.pnlTruck.TabIndex = 0;
            this.btnConfirm.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnConfirm.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnConfirm.Location = new System.Drawing.Point(812, 472);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(4);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Radius = 5;
            this.btnConfirm.Size = new System.Drawing.Size(114, 36);
            this.btnConfirm.TabIndex = 71;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextColor = System.Drawing.Color.White;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 521);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.pnlTruck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchCarGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "多动线车辆扫描";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTruck;
        private CxFlatUI.Controls.CxFlatButton btnConfirm;
    }
}
