namespace DRARELOR.Scan.ClientData
{
    partial class UCSiteTruckNoNeedLineControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lbRequireCarSign = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkMultipTurck = new System.Windows.Forms.CheckBox();
            this.cxFlatBtnMutipleTruckConfig = new CxFlatUI.Controls.CxFlatButton();
            this.txtLineName = new CxFlatUI.CxFlatTextBox();
            this.ucSiteTruckItemInfo = new DRARELOR.Scan.ClientData.窗体.UserControls.UCSiteTruckItem();
            this.SuspendLayout();
            // 
            // lbRequireCarSign
            // 
            this.lbRequireCarSign.AutoSize = true;
            this.lbRequireCarSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbRequireCarSign.ForeColor = System.Drawing.Color.Red;
            this.lbRequireCarSign.Location = new System.Drawing.Point(37, 30);
            this.lbRequireCarSign.Name = "lbRequireCarSign";
            this.lbRequireCarSign.Size = new System.Drawing.Size(17, 18);
            this.lbRequireCarSign.TabIndex = 110;
            this.lbRequireCarSign.Text = "lbRequireCarSign";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(840, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 25);
            this.label7.TabIndex = 112;
            this.label7.Text = "label7";
            // 
            // chkMultipTurck
            // 
            this.chkMultipTurck.AutoSize = true;
            this.chkMultipTurck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMultipTurck.Location = new System.Drawing.Point(414, 30);
            this.chkMultipTurck.Name = "chkMultipTurck";
            this.chkMultipTurck.Size = new System.Drawing.Size(110, 22);
            this.chkMultipTurck.TabIndex = 115;
            this.chkMultipTurck.Text = "chkMultipTurck";
            this.chkMultipTurck.UseVisualStyleBackColor = true;
            this.chkMultipTurck.Visible = false;
            this.chkMultipTurck.CheckedChanged += new System.EventHandler(this.chkMultipTurck_CheckedChanged);
            // 
            // cxFlatBtnMutipleTruckConfig
            // 
            this.cxFlatBtnMutipleTruckConfig.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnMutipleTruckConfig.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxFlatBtnMutipleTruckConfig.CustomizedColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.cxFlatBtnMutipleTruckConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cxFlatBtnMutipleTruckConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnMutipleTruckConfig.Location = new System.Drawing.Point(119, 13);
            this.cxFlatBtnMutipleTruckConfig.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnMutipleTruckConfig.Name = "cxFlatBtnMutipleTruckConfig";
            this.cxFlatBtnMutipleTruckConfig.Radius = 5;
            this.cxFlatBtnMutipleTruckConfig.Size = new System.Drawing.Size(211, 46);
            this.cxFlatBtnMutipleTruckConfig.TabIndex = 116;
            this.cxFlatBtnMutipleTruckConfig.Text = "cxFlatBtnMutipleTruckConfig";
            this.cxFlatBtnMutipleTruckConfig.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnMutipleTruckConfig.Visible = false;
            this.cxFlatBtnMutipleTruckConfig.Click += new System.EventHandler(this.cxFlatBtnMutipleTruckConfig_Click);
            // 
            // txtLineName
            // 
            this.txtLineName.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLineName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtLineName.DataSource = null;
            this.txtLineName.Enabled = false;
            this.txtLineName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLineName.Hint = "";
            this.txtLineName.Location = new System.Drawing.Point(932, 10);
            this.txtLineName.MaxLength = 32767;
            this.txtLineName.Multiline = false;
            this.txtLineName.Name = "txtLineName";
            this.txtLineName.PasswordChar = '\0';
            this.txtLineName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLineName.SelectedText = "";
            this.txtLineName.SelectionLength = 0;
            this.txtLineName.SelectionStart = 0;
            this.txtLineName.Size = new System.Drawing.Size(267, 48);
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
            // UCSiteTruckNoNeedLineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtLineName);
            this.Controls.Add(this.chkMultipTurck);
            this.Controls.Add(this.cxFlatBtnMutipleTruckConfig);
            this.Controls.Add(this.ucSiteTruckItemInfo);
            this.Controls.Add(this.lbRequireCarSign);
            this.Name = "UCSiteTruckNoNeedLineControl";
            this.Size = new System.Drawing.Size(1223, 67);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbRequireCarSign;
        private System.Windows.Forms.Label label7;
        private DRARELOR.Scan.ClientData.窗体.UserControls.UCSiteTruckItem ucSiteTruckItemInfo;
        private System.Windows.Forms.CheckBox chkMultipTurck;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnMutipleTruckConfig;
        private CxFlatUI.CxFlatTextBox txtLineName;
    }
}
