namespace DRARELOR.Scan.ClientData.窗体.UserControls
{
    partial class UCSiteTruckItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTruckTaiCode = new CxFlatUI.CxFlatTextBox();
            this.labelTruck = new System.Windows.Forms.Label();
            this.panelCompletion = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.cxTruckCompletion = new CxFlatUI.CxFlatTextBox();
            this.lbTruckCompletion = new System.Windows.Forms.Label();
            this.cxFlatBtnCompltedTruckLoad = new CxFlatUI.Controls.CxFlatButton();
            this.panelCompletion.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTruckTaiCode
            // 
            this.txtTruckTaiCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTruckTaiCode.DataSource = null;
            this.txtTruckTaiCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTruckTaiCode.ForeColor = System.Drawing.Color.Gainsboro;
            this.txtTruckTaiCode.Hint = "请输入尾车或联合车条码";
            this.txtTruckTaiCode.Location = new System.Drawing.Point(85, 14);
            this.txtTruckTaiCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtTruckTaiCode.MaxLength = 32767;
            this.txtTruckTaiCode.Multiline = false;
            this.txtTruckTaiCode.Name = "txtTruckTaiCode";
            this.txtTruckTaiCode.PasswordChar = '\0';
            this.txtTruckTaiCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTruckTaiCode.SelectedText = "";
            this.txtTruckTaiCode.SelectionLength = 0;
            this.txtTruckTaiCode.SelectionStart = 0;
            this.txtTruckTaiCode.Size = new System.Drawing.Size(185, 48);
            this.txtTruckTaiCode.TabIndex = 112;
            this.txtTruckTaiCode.TabStop = false;
            this.txtTruckTaiCode.UseSystemPasswordChar = false;
            this.txtTruckTaiCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckTaiCode_KeyPress);
            // 
            // labelTruck
            // 
            this.labelTruck.AutoSize = true;
            this.labelTruck.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelTruck.Location = new System.Drawing.Point(1, 27);
            this.labelTruck.Name = "labelTruck";
            this.labelTruck.Size = new System.Drawing.Size(71, 25);
            this.labelTruck.TabIndex = 113;
            this.labelTruck.Text = "尾车：";
            // 
            // panelCompletion
            // 
            this.panelCompletion.Controls.Add(this.label24);
            this.panelCompletion.Controls.Add(this.cxTruckCompletion);
            this.panelCompletion.Controls.Add(this.lbTruckCompletion);
            this.panelCompletion.Location = new System.Drawing.Point(273, 2);
            this.panelCompletion.Name = "panelCompletion";
            this.panelCompletion.Size = new System.Drawing.Size(325, 65);
            this.panelCompletion.TabIndex = 114;
            this.panelCompletion.Visible = false;
            //
            //label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F);
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(10, 29);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 18);
            this.label24.TabIndex = 104;
            this.label24.Text = "*";
            // 
            // cxTruckCompletion
            // 
            this.cxTruckCompletion.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cxTruckCompletion.DataSource = null;
            this.cxTruckCompletion.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cxTruckCompletion.ForeColor = System.Drawing.Color.Gainsboro;
            this.cxTruckCompletion.Hint = "小头条码";
            this.cxTruckCompletion.Location = new System.Drawing.Point(114, 13);
            this.cxTruckCompletion.Margin = new System.Windows.Forms.Padding(4);
            this.cxTruckCompletion.MaxLength = 32767;
            this.cxTruckCompletion.Multiline = false;
            this.cxTruckCompletion.Name = "cxLocationCode";
            this.cxTruckCompletion.PasswordChar = '\0';
            this.cxTruckCompletion.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cxTruckCompletion.SelectedText = "";
            this.cxTruckCompletion.SelectionLength = 0;
            this.cxTruckCompletion.SelectionStart = 0;
            this.cxTruckCompletion.Size = new System.Drawing.Size(207, 48);
            this.cxTruckCompletion.TabIndex = 109;
            this.cxTruckCompletion.TabStop = false;
            this.cxTruckCompletion.UseSystemPasswordChar = false;
            this.cxTruckCompletion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cxTruckCompletion_KeyPress);
            // 
            // lbTruckCompletion
            // 
            this.lbTruckCompletion.AutoSize = true;
            this.lbTruckCompletion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lbTruckCompletion.Location = new System.Drawing.Point(23, 24);
            this.lbTruckCompletion.Name = "lbTruckCompletion";
            this.lbTruckCompletion.Size = new System.Drawing.Size(96, 25);
            this.lbTruckCompletion.TabIndex = 103;
            this.lbTruckCompletion.Text = "小车尾重:";
            //
            //cxFlatBtnCompltedTruckLoad
            //
            this.cxFlatBtnCompltedTruckLoad.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnCompltedTruckLoad.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxFlatBtnCompltedTruckLoad.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnCompltedTruckLoad.Font = new System.Drawing.Font("宋体", 9F);
            this.cxFlatBtnCompltedTruckLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnCompltedTruckLoad.Location = new System.Drawing.Point(605, 13);
            this.cxFlatBtnCompltedTruckLoad.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnCompltedTruckLoad.Name = "cxFlatBtnCompltedTruckLoad";
            this.cxFlatBtnCompltedTruckLoad.Radius = 5;
            this.cxFlatBtnCompltedTruckLoad.Size = new System.Drawing.Size(93, 45);
            this.cxFlatBtnCompltedTruckLoad.TabIndex = 115;
            this.cxFlatBtnCompltedTruckLoad.Text = "完  成";
            this.cxFlatBtnCompltedTruckLoad.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnCompltedTruckLoad.Click += new System.EventHandler(this.cxFlatBtnCompltedTruckLoad_Click);
            this.cxFlatBtnCompltedTruckLoad.Visible = false;
            // 
            // UCSiteTruckItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cxFlatBtnCompltedTruckLoad);
            this.Controls.Add(this.txtTruckTaiCode);
            this.Controls.Add(this.labelTruck);
            this.Controls.Add(this.panelCompletion);
            this.Name = "UCSiteTruckItem";
            this.Size = new System.Drawing.Size(708, 70);
            this.panelCompletion.ResumeLayout(false);
            this.panelCompletion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private CxFlatUI.CxFlatTextBox txtTruckTaiCode;
        private System.Windows.Forms.Label labelTruck;
        private System.Windows.Forms.Panel panelCompletion;
        private System.Windows.Forms.Label label24;
        private CxFlatUI.CxFlatTextBox cxTruckCompletion;
        private System.Windows.Forms.Label lbTruckCompletion;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnCompltedTruckLoad;
    }
}
