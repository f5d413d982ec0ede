namespace DRARELOR.Scan.ClientData
{
    partial class UCSiteTruckNoNeedLineItem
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
            this.lbRequireCarSign = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLineName = new CxFlatUI.CxFlatTextBox();
            this.ucSiteTruckItemInfo = new DRARELOR.Scan.ClientData.窗体.UserControls.UCSiteTruckItem();
            this.SuspendLayout();
            // 
            // lbRequireCarSign
            // 
            this.lbRequireCarSign.AutoSize = true;
            this.lbRequireCarSign.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbRequireCarSign.ForeColor = System.Drawing.Color.Red;
            this.lbRequireCarSign.Location = new System.Drawing.Point(37, 30);
            this.lbRequireCarSign.Name = "lbRequireCarSign";
            this.lbRequireCarSign.Size = new System.Drawing.Size(17, 18);
            this.lbRequireCarSign.TabIndex = 110;
            this.lbRequireCarSign.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(843, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 25);
            this.label7.TabIndex = 112;
            this.label7.Text = "线路名称";
            // 
            // txtLineName
            // 
            this.txtLineName.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLineName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtLineName.DataSource = null;
            this.txtLineName.Enabled = false;
            this.txtLineName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLineName.Hint = "";
            this.txtLineName.Location = new System.Drawing.Point(949, 10);
            this.txtLineName.MaxLength = 32767;
            this.txtLineName.Multiline = false;
            this.txtLineName.Name = "txtLineName";
            this.txtLineName.PasswordChar = '\0';
            this.txtLineName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLineName.SelectedText = "";
            this.txtLineName.SelectionLength = 0;
            this.txtLineName.SelectionStart = 0;
            this.txtLineName.Size = new System.Drawing.Size(274, 48);
            this.txtLineName.TabIndex = 117;
            this.txtLineName.TabStop = false;
            this.txtLineName.UseSystemPasswordChar = false;
            // 
            // ucSiteTruckItemInfo
            // 
            this.ucSiteTruckItemInfo.CompletedAction = null;
            this.ucSiteTruckItemInfo.CurrentTruck = null;
            this.ucSiteTruckItemInfo.DeliverDirection = null;
            this.ucSiteTruckItemInfo.DeliveryCode = null;
            this.ucSiteTruckItemInfo.InputingTiggerAction = null;
            this.ucSiteTruckItemInfo.InputTiggerAction = null;
            this.ucSiteTruckItemInfo.Location = new System.Drawing.Point(58, 0);
            this.ucSiteTruckItemInfo.Name = "ucSiteTruckItemInfo";
            this.ucSiteTruckItemInfo.NoNeedTruckLine = false;
            this.ucSiteTruckItemInfo.PreLoad = false;
            this.ucSiteTruckItemInfo.Size = new System.Drawing.Size(779, 70);
            this.ucSiteTruckItemInfo.TabIndex = 114;
            this.ucSiteTruckItemInfo.TaskCreatedAction = null;
            // 
            // UCSiteTruckNoNeedLineItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtLineName);
            this.Controls.Add(this.ucSiteTruckItemInfo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbRequireCarSign);
            this.Name = "UCSiteTruckNoNeedLineItem";
            this.Size = new System.Drawing.Size(1223, 67);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbRequireCarSign;
        private System.Windows.Forms.Label label7;
        private DRARELOR.Scan.ClientData.窗体.UserControls.UCSiteTruckItem ucSiteTruckItemInfo;
        private CxFlatUI.CxFlatTextBox txtLineName;
    }
}
