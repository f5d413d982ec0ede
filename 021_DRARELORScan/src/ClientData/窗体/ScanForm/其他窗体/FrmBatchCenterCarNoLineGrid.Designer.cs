namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    partial class FrmBatchCenterCarNoLineGrid
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///  设计器支持所需的方法 - 不要修改
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchCenterCarNoLineGrid));
            btnConfirm = new CxFlatUI.Controls.CxFlatButton();
            pnlTruck = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // btnConfirm
            // 
            btnConfirm.ButtonType = CxFlatUI.ButtonType.Customized;
            btnConfirm.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            btnConfirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            btnConfirm.Location = new System.Drawing.Point(1244, 543);
            btnConfirm.Margin = new System.Windows.Forms.Padding(4);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Radius = 5;
            btnConfirm.Size = new System.Drawing.Size(114, 36);
            btnConfirm.TabIndex = 71;
            btnConfirm.Text = "确认";
            btnConfirm.TextColor = System.Drawing.Color.White;
            btnConfirm.Click += btnConfirm_Click;
            // 
            // pnlTruck
            // 
            pnlTruck.AutoScroll = true;
            pnlTruck.BackColor = System.Drawing.SystemColors.ControlLightLight;
            pnlTruck.Location = new System.Drawing.Point(3, 12);
            pnlTruck.Name = "pnlTruck";
            pnlTruck.Size = new System.Drawing.Size(1448, 515);
            pnlTruck.TabIndex = 72;
            // 
            // FrmBatchCenterCarNoLineGrid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1463, 592);
            Controls.Add(pnlTruck);
            Controls.Add(btnConfirm);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBatchCenterCarNoLineGrid";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "邮局揽件提示";
            FormClosing += FrmBatchCenterCarGrid_FormClosing;
            Load += FrmBatchCenterCarGrid_Load;
            ResumeLayout(false);
        }

        #endregion

        private CxFlatUI.Controls.CxFlatButton btnConfirm;
        private System.Windows.Forms.Panel pnlTruck;
    }
}
