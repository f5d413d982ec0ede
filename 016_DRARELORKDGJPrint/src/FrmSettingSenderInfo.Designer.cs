namespace DRARELOR.KDGJPrint
{
    partial class FrmSettingSenderInfo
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtSenderTel = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.cmbProvince = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.cmbCity = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.cmbCounty = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNo = new DevExpress.XtraEditors.SimpleButton();
            this._validationProvider = new DevExpress.XtraEditors.DXErrorProvider.ValidationProvider(this.components);
            this.txtDistrict = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._validationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistrict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(110, 16);
            this.txtCompany.MenuManager = this.delayLookAndFeel;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Properties.MaxLength = 64;
            this.txtCompany.Size = new System.Drawing.Size(250, 20);
            this.txtCompany.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 53);
            this.txtName.MenuManager = this.delayLookAndFeel;
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 64;
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 3;
            // 
            // txtSenderTel
            // 
            this.txtSenderTel.Location = new System.Drawing.Point(110, 90);
            this.txtSenderTel.MenuManager = this.delayLookAndFeel;
            this.txtSenderTel.Name = "txtSenderTel";
            this.txtSenderTel.Properties.MaxLength = 20;
            this.txtSenderTel.Size = new System.Drawing.Size(250, 20);
            this.txtSenderTel.TabIndex = 4;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(110, 160);
            this.txtAddress.MenuManager = this.delayLookAndFeel;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 255;
            this.txtAddress.Size = new System.Drawing.Size(250, 20);
            this.txtAddress.TabIndex = 7;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(110, 127);
            this.txtMobile.MenuManager = this.delayLookAndFeel;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 11;
            this.txtMobile.Size = new System.Drawing.Size(250, 20);
            this.txtMobile.TabIndex = 5;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // cmbProvince
            // 
            this.cmbProvince.Location = new System.Drawing.Point(110, 198);
            this.cmbProvince.MenuManager = this.delayLookAndFeel;
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Properties.DropDownRows = 13;
            this.cmbProvince.Size = new System.Drawing.Size(80, 21);
            this.cmbProvince.TabIndex = 8;
            this.cmbProvince.Enter += new System.EventHandler(this.cmbProvince_SelectedIndexChanged);
            // 
            // cmbCity
            // 
            this.cmbCity.Location = new System.Drawing.Point(196, 198);
            this.cmbCity.MenuManager = this.delayLookAndFeel;
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Properties.AllowFocused = true;
            this.cmbCity.Properties.DropDownRows = 22;
            this.cmbCity.Size = new System.Drawing.Size(70, 21);
            this.cmbCity.TabIndex = 9;
            this.cmbCity.Enter += new System.EventHandler(this.cmbCity_Enter);
            // 
            // cmbCounty
            // 
            this.cmbCounty.Location = new System.Drawing.Point(273, 198);
            this.cmbCounty.MenuManager = this.delayLookAndFeel;
            this.cmbCounty.Name = "cmbCounty";
            this.cmbCounty.Properties.DropDownRows = 22;
            this.cmbCounty.Size = new System.Drawing.Size(87, 21);
            this.cmbCounty.TabIndex = 10;
            this.cmbCounty.Enter += new System.EventHandler(this.cmbCounty_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(64, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "公司: ";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(64, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "姓名: ";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(52, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "固定电话:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(52, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "手机号码: ";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(64, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 14);
            this.label5.TabIndex = 15;
            this.label5.Text = "详址: ";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(64, 201);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 14);
            this.label6.TabIndex = 16;
            this.label6.Text = "省市区: ";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(380, 166);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(6, 14);
            this.label7.TabIndex = 17;
            this.label7.Text = "*";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(38, 165);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(6, 14);
            this.label8.TabIndex = 18;
            this.label8.Text = "*";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(263, 303);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(346, 303);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 24;
            this.btnNo.Text = "关闭";
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // _validationProvider
            // 
            this._validationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // txtDistrict
            // 
            this.txtDistrict.Location = new System.Drawing.Point(229, 236);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDistrict.Properties.MaxLength = 255;
            this.txtDistrict.Size = new System.Drawing.Size(131, 20);
            this.txtDistrict.TabIndex = 25;
            this.txtDistrict.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDistrict_ButtonClick);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(129, 307);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.checkEdit1.Properties.Caption = "保存本公司到平台信息库";
            this.checkEdit1.Size = new System.Drawing.Size(130, 20);
            this.checkEdit1.TabIndex = 26;
            // 
            // FrmSettingSenderInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 339);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.txtDistrict);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCounty);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.cmbProvince);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtSenderTel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCompany);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettingSenderInfo";
            this.Text = "发件人信息管理";
            this.Load += new System.EventHandler(this.FrmSettingSenderInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._validationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistrict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtCompany;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtSenderTel;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private Common.ComAutoComplete cmbProvince;
        private Common.ComAutoComplete cmbCity;
        private Common.ComAutoComplete cmbCounty;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnNo;
        private DevExpress.XtraEditors.DXErrorProvider.ValidationProvider _validationProvider;
        private DevExpress.XtraEditors.ButtonEdit txtDistrict;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;  
        private DevExpress.Utils.Menu.IDXMenuManager delayLookAndFeel;
    }
}
