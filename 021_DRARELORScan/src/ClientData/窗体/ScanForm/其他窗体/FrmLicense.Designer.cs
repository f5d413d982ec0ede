namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    partial class FrmLicense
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLicense));
            this.label4 = new System.Windows.Forms.Label();
            this.lbContent = new System.Windows.Forms.TextBox();
            this.txtDeviceSN = new CxFlatUI.CxAutoCompleteTextBox();
            this.cxCancel = new CxFlatUI.Controls.CxFlatButton();
            this.cxSubmit = new CxFlatUI.Controls.CxFlatButton();
            this.btnDetail = new CxFlatUI.Controls.CxFlatButton();
            this.picBaoheContact = new System.Windows.Forms.PictureBox();
            this.cxbtnQuery = new CxFlatUI.Controls.CxFlatButton();
            ((System.ComponentModel.ISupportInitialize)(this.picBaoheContact)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(5, 343);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 59;
            this.label4.Text = "设备SN：";
            // 
            // lbContent
            // 
            this.lbContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.Location = new System.Drawing.Point(13, 13);
            this.lbContent.Margin = new System.Windows.Forms.Padding(4);
            this.lbContent.Multiline = true;
            this.lbContent.Name = "lbContent";
            this.lbContent.ReadOnly = true;
            this.lbContent.Size = new System.Drawing.Size(1197, 324);
            this.lbContent.TabIndex = 62;
            this.lbContent.Text = resources.GetString("lbContent.Text");
            // 
            // txtDeviceSN
            // 
            this.txtDeviceSN.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDeviceSN.BindingMaps = null;
            this.txtDeviceSN.CustomHeight = 0;
            this.txtDeviceSN.CustomLeft = 0;
            this.txtDeviceSN.DataSource = null;
            this.txtDeviceSN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeviceSN.Hint = "请输入设备SN";
            this.txtDeviceSN.Location = new System.Drawing.Point(107, 343);
            this.txtDeviceSN.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDeviceSN.MaxLength = 32767;
            this.txtDeviceSN.MaxScrollHeight = 0;
            this.txtDeviceSN.MinScrollHeight = 0;
            this.txtDeviceSN.MinWidth = 0;
            this.txtDeviceSN.Multiline = false;
            this.txtDeviceSN.Name = "txtDeviceSN";
            this.txtDeviceSN.PasswordChar = '\0';
            this.txtDeviceSN.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDeviceSN.SelectedText = "";
            this.txtDeviceSN.SelectionLength = 0;
            this.txtDeviceSN.SelectionStart = 0;
            this.txtDeviceSN.Size = new System.Drawing.Size(888, 48);
            this.txtDeviceSN.SplitString = null;
            this.txtDeviceSN.TabIndex = 65;
            this.txtDeviceSN.TabStop = false;
            this.txtDeviceSN.UseSystemPasswordChar = false;
            this.txtDeviceSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviceSN_KeyPress);
            this.txtDeviceSN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDeviceSN_KeyUp);
            this.txtDeviceSN.Leave += new System.EventHandler(this.txtDeviceSN_Leave);
            // 
            // cxCancel
            // 
            this.cxCancel.ButtonType = CxFlatUI.ButtonType.Info;
            this.cxCancel.CustomizedColor = System.Drawing.Color.Empty;
            this.cxCancel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cxCancel.Location = new System.Drawing.Point(365, 407);
            this.cxCancel.Name = "cxCancel";
            this.cxCancel.Radius = 10;
            this.cxCancel.Size = new System.Drawing.Size(116, 38);
            this.cxCancel.TabIndex = 61;
            this.cxCancel.Text = "取消";
            this.cxCancel.TextColor = System.Drawing.Color.White;
            this.cxCancel.Click += new System.EventHandler(this.cxCancel_Click);
            // 
            // cxSubmit
            // 
            this.cxSubmit.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxSubmit.CustomizedColor = System.Drawing.Color.Empty;
            this.cxSubmit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cxSubmit.Location = new System.Drawing.Point(544, 407);
            this.cxSubmit.Name = "cxSubmit";
            this.cxSubmit.Radius = 10;
            this.cxSubmit.Size = new System.Drawing.Size(116, 38);
            this.cxSubmit.TabIndex = 3;
            this.cxSubmit.Text = "提交";
            this.cxSubmit.TextColor = System.Drawing.Color.White;
            this.cxSubmit.Click += new System.EventHandler(this.cxSubmit_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.ButtonType = CxFlatUI.ButtonType.Success;
            this.btnDetail.CustomizedColor = System.Drawing.Color.Empty;
            this.btnDetail.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetail.Location = new System.Drawing.Point(149, 299);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Radius = 10;
            this.btnDetail.Size = new System.Drawing.Size(62, 28);
            this.btnDetail.TabIndex = 66;
            this.btnDetail.Text = "详情";
            this.btnDetail.TextColor = System.Drawing.Color.White;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // picBaoheContact
            // 
            this.picBaoheContact.Image = DRARELOR.Scan.ClientData.Properties.Resources.baoheContact;
            this.picBaoheContact.Location = new System.Drawing.Point(1018, 251);
            this.picBaoheContact.Name = "picBaoheContact";
            this.picBaoheContact.Size = new System.Drawing.Size(181, 204);
            this.picBaoheContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBaoheContact.TabIndex = 67;
            this.picBaoheContact.TabStop = false;
            // 
            // cxbtnQuery
            // 
            this.cxbtnQuery.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxbtnQuery.CustomizedColor = System.Drawing.Color.Empty;
            this.cxbtnQuery.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxbtnQuery.Location = new System.Drawing.Point(561, 199);
            this.cxbtnQuery.Name = "cxbtnQuery";
            this.cxbtnQuery.Radius = 10;
            this.cxbtnQuery.Size = new System.Drawing.Size(77, 34);
            this.cxbtnQuery.TabIndex = 68;
            this.cxbtnQuery.Text = "查询";
            this.cxbtnQuery.TextColor = System.Drawing.Color.White;
            this.cxbtnQuery.Click += new System.EventHandler(this.cxbtnQuery_Click);
            // 
            // FrmLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1235, 517);
            this.Controls.Add(this.cxbtnQuery);
            this.Controls.Add(this.picBaoheContact);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.txtDeviceSN);
            this.Controls.Add(this.cxCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cxSubmit);
            this.Controls.Add(this.lbContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备绑定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLicense_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picBaoheContact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CxFlatUI.Controls.CxFlatButton cxSubmit;
        private System.Windows.Forms.Label label4;
        private CxFlatUI.Controls.CxFlatButton cxCancel;
        private System.Windows.Forms.TextBox lbContent;
        private CxFlatUI.CxAutoCompleteTextBox txtDeviceSN;
        private CxFlatUI.Controls.CxFlatButton btnDetail;
        private System.Windows.Forms.PictureBox picBaoheContact;
        private CxFlatUI.Controls.CxFlatButton cxbtnQuery;
    }
}
