namespace DRARELOR.TelmeRen
{
    partial class FrmSynchronous
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnSynchronous;
        private DevExpress.XtraEditors.CheckEdit chkOrganize;
        private DevExpress.XtraEditors.CheckEdit chkItems;
        private DevExpress.XtraEditors.CheckEdit chkPrice;
        private DevExpress.XtraEditors.CheckEdit chkCustomer;
        private DevExpress.XtraEditors.CheckEdit chkUser;
        private DevExpress.XtraEditors.CheckEdit chkArea;
        private DevExpress.XtraEditors.CheckEdit chkTruck;
        private DevExpress.XtraEditors.CheckEdit chkSynchronous;
        private DevExpress.XtraEditors.CheckEdit chkGoodsPayment;
        private DevExpress.XtraEditors.SimpleButton btnServer04;
        private DevExpress.XtraEditors.SimpleButton btnServer51;
        private DevExpress.XtraEditors.SimpleButton btnServer55;
        private DevExpress.XtraEditors.SimpleButton btnServer57;
        private DevExpress.XtraEditors.SimpleButton btnServerMas;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSynchronous = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.chkArea = new DevExpress.XtraEditors.CheckEdit();
            this.chkOrganize = new DevExpress.XtraEditors.CheckEdit();
            this.chkItems = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkUser = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.chkTruck = new DevExpress.XtraEditors.CheckEdit();
            this.chkSynchronous = new DevExpress.XtraEditors.CheckEdit();
            this.chkGoodsPayment = new DevExpress.XtraEditors.CheckEdit();
            this.btnServerMas = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer57 = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer55 = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer51 = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer04 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrganize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTruck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSynchronous.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGoodsPayment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSynchronous
            // 
            this.btnSynchronous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSynchronous.Location = new System.Drawing.Point(274, 366);
            this.btnSynchronous.Name = "btnSynchronous";
            this.btnSynchronous.Size = new System.Drawing.Size(211, 27);
            this.btnSynchronous.TabIndex = 9;
            this.btnSynchronous.Text = "同步数据(&S)";
            this.btnSynchronous.Click += new System.EventHandler(this.btnSynchronous_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(491, 366);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 27);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "取消(&C)";
            // 
            // chkArea
            // 
            this.chkArea.EditValue = true;
            this.chkArea.Location = new System.Drawing.Point(81, 293);
            this.chkArea.Name = "chkArea";
            this.chkArea.Properties.Caption = "07 全国省市县数据";
            this.chkArea.Size = new System.Drawing.Size(317, 19);
            this.chkArea.TabIndex = 7;
            // 
            // chkOrganize
            // 
            this.chkOrganize.EditValue = true;
            this.chkOrganize.Location = new System.Drawing.Point(81, 265);
            this.chkOrganize.Name = "chkOrganize";
            this.chkOrganize.Properties.Caption = "06 网点数据";
            this.chkOrganize.Size = new System.Drawing.Size(317, 19);
            this.chkOrganize.TabIndex = 6;
            // 
            // chkItems
            // 
            this.chkItems.EditValue = true;
            this.chkItems.Location = new System.Drawing.Point(81, 125);
            this.chkItems.Name = "chkItems";
            this.chkItems.Properties.Caption = "01 选择项数据";
            this.chkItems.Size = new System.Drawing.Size(317, 19);
            this.chkItems.TabIndex = 1;
            // 
            // chkPrice
            // 
            this.chkPrice.EditValue = true;
            this.chkPrice.Location = new System.Drawing.Point(81, 237);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Properties.Caption = "05 报价数据";
            this.chkPrice.Size = new System.Drawing.Size(317, 19);
            this.chkPrice.TabIndex = 5;
            // 
            // chkUser
            // 
            this.chkUser.EditValue = true;
            this.chkUser.Location = new System.Drawing.Point(81, 153);
            this.chkUser.Name = "chkUser";
            this.chkUser.Properties.Caption = "02 业务员数据";
            this.chkUser.Size = new System.Drawing.Size(317, 19);
            this.chkUser.TabIndex = 2;
            // 
            // chkCustomer
            // 
            this.chkCustomer.EditValue = true;
            this.chkCustomer.Location = new System.Drawing.Point(81, 209);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Properties.Caption = "04 客户数据";
            this.chkCustomer.Size = new System.Drawing.Size(317, 19);
            this.chkCustomer.TabIndex = 4;
            // 
            // chkTruck
            // 
            this.chkTruck.EditValue = true;
            this.chkTruck.Location = new System.Drawing.Point(81, 321);
            this.chkTruck.Name = "chkTruck";
            this.chkTruck.Properties.Caption = "08 班车数据";
            this.chkTruck.Size = new System.Drawing.Size(317, 19);
            this.chkTruck.TabIndex = 8;
            // 
            // chkSynchronous
            // 
            this.chkSynchronous.EditValue = true;
            this.chkSynchronous.Location = new System.Drawing.Point(55, 84);
            this.chkSynchronous.Name = "chkSynchronous";
            this.chkSynchronous.Properties.Caption = "需要操作（运单、扫描等）、同步基础数据";
            this.chkSynchronous.Size = new System.Drawing.Size(238, 19);
            this.chkSynchronous.TabIndex = 0;
            this.chkSynchronous.CheckedChanged += new System.EventHandler(this.chkSynchronous_CheckedChanged);
            // 
            // chkGoodsPayment
            // 
            this.chkGoodsPayment.EditValue = true;
            this.chkGoodsPayment.Location = new System.Drawing.Point(81, 181);
            this.chkGoodsPayment.Name = "chkGoodsPayment";
            this.chkGoodsPayment.Properties.Caption = "03 代收货款设置";
            this.chkGoodsPayment.Size = new System.Drawing.Size(317, 19);
            this.chkGoodsPayment.TabIndex = 3;
            // 
            // btnServerMas
            // 
            this.btnServerMas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServerMas.Location = new System.Drawing.Point(366, 206);
            this.btnServerMas.Name = "btnServerMas";
            this.btnServerMas.Size = new System.Drawing.Size(211, 27);
            this.btnServerMas.TabIndex = 33;
            this.btnServerMas.Tag = "203.0.113.230";
            this.btnServerMas.Text = "203.0.113.230";
            this.btnServerMas.Visible = false;
            this.btnServerMas.Click += new System.EventHandler(this.btnServerMas_Click);
            // 
            // btnServer57
            // 
            this.btnServer57.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer57.Location = new System.Drawing.Point(366, 176);
            this.btnServer57.Name = "btnServer57";
            this.btnServer57.Size = new System.Drawing.Size(211, 27);
            this.btnServer57.TabIndex = 30;
            this.btnServer57.Tag = "203.0.113.8";
            this.btnServer57.Text = "203.0.113.8";
            this.btnServer57.Visible = false;
            this.btnServer57.Click += new System.EventHandler(this.btnServer57_Click);
            // 
            // btnServer55
            // 
            this.btnServer55.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer55.Location = new System.Drawing.Point(366, 146);
            this.btnServer55.Name = "btnServer55";
            this.btnServer55.Size = new System.Drawing.Size(211, 27);
            this.btnServer55.TabIndex = 29;
            this.btnServer55.Tag = "203.0.113.228";
            this.btnServer55.Text = "203.0.113.228";
            this.btnServer55.Visible = false;
            this.btnServer55.Click += new System.EventHandler(this.btnServer55_Click);
            // 
            // btnServer51
            // 
            this.btnServer51.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer51.Location = new System.Drawing.Point(366, 116);
            this.btnServer51.Name = "btnServer51";
            this.btnServer51.Size = new System.Drawing.Size(211, 27);
            this.btnServer51.TabIndex = 31;
            this.btnServer51.Tag = "203.0.113.9";
            this.btnServer51.Text = "203.0.113.9";
            this.btnServer51.Visible = false;
            this.btnServer51.Click += new System.EventHandler(this.btnServer51_Click);
            // 
            // btnServer04
            // 
            this.btnServer04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer04.Location = new System.Drawing.Point(366, 86);
            this.btnServer04.Name = "btnServer04";
            this.btnServer04.Size = new System.Drawing.Size(211, 27);
            this.btnServer04.TabIndex = 32;
            this.btnServer04.Tag = "203.0.113.4";
            this.btnServer04.Text = "203.0.113.4";
            this.btnServer04.Visible = false;
            this.btnServer04.Click += new System.EventHandler(this.btnServer04_Click);
            // 
            // FrmSynchronous
            // 
            this.AcceptButton = this.btnSynchronous;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.None;
            this.BackgroundImageStore = global::DRARELOR.TelmeRen.Properties.Resources.Head;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(600, 405);
            this.Controls.Add(this.btnServerMas);
            this.Controls.Add(this.btnServer04);
            this.Controls.Add(this.btnServer51);
            this.Controls.Add(this.btnServer57);
            this.Controls.Add(this.btnServer55);
            this.Controls.Add(this.chkGoodsPayment);
            this.Controls.Add(this.chkSynchronous);
            this.Controls.Add(this.chkTruck);
            this.Controls.Add(this.chkCustomer);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.chkItems);
            this.Controls.Add(this.chkArea);
            this.Controls.Add(this.chkOrganize);
            this.Controls.Add(this.btnSynchronous);
            this.Controls.Add(this.btnExit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSynchronous";
            this.Text = "";
            this.DoubleClick += new System.EventHandler(this.FrmSynchronous_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.chkArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrganize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTruck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSynchronous.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGoodsPayment.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
