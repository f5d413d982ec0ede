namespace DRARELOR.TruckWeight
{
    partial class FrmSaveHuiPi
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaveHuiPi));
            this.txtTruckNumber = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtOwnerSite = new DevExpress.XtraEditors.TextEdit();
            this.lblOwnerSite = new DevExpress.XtraEditors.LabelControl();
            this.lblHuiPiType = new DevExpress.XtraEditors.LabelControl();
            this.chkManualWeight = new DevExpress.XtraEditors.CheckEdit();
            this.lblPiZhong = new DevExpress.XtraEditors.LabelControl();
            this.txtTareWeight = new DevExpress.XtraEditors.TextEdit();
            this.lblTruckNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtTruckId = new DevExpress.XtraEditors.TextEdit();
            this.txtSiteId = new DevExpress.XtraEditors.TextEdit();
            this.radioTareType = new DevExpress.XtraEditors.RadioGroup();
            this.txtWeightId = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOwnerSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTareWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTareType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTruckNumber
            // 
            this.txtTruckNumber.Location = new System.Drawing.Point(71, 94);
            this.txtTruckNumber.Name = "txtTruckNumber";
            this.txtTruckNumber.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtTruckNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.txtTruckNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtTruckNumber.Properties.Appearance.Options.UseFont = true;
            this.txtTruckNumber.Properties.AutoHeight = false;
            this.txtTruckNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTruckNumber.Size = new System.Drawing.Size(295, 39);
            this.txtTruckNumber.TabIndex = 1;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(396, 146);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "取消";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(266, 146);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtOwnerSite
            // 
            this.txtOwnerSite.EditValue = "";
            this.txtOwnerSite.Location = new System.Drawing.Point(71, 149);
            this.txtOwnerSite.Name = "txtOwnerSite";
            this.txtOwnerSite.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtOwnerSite.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtOwnerSite.Properties.Appearance.Options.UseBackColor = true;
            this.txtOwnerSite.Properties.Appearance.Options.UseFont = true;
            this.txtOwnerSite.Properties.MaxLength = 13;
            this.txtOwnerSite.Properties.ReadOnly = true;
            this.txtOwnerSite.Size = new System.Drawing.Size(153, 20);
            this.txtOwnerSite.TabIndex = 1;
            // 
            // lblOwnerSite
            // 
            this.lblOwnerSite.Location = new System.Drawing.Point(5, 152);
            this.lblOwnerSite.Name = "lblOwnerSite";
            this.lblOwnerSite.Size = new System.Drawing.Size(60, 14);
            this.lblOwnerSite.TabIndex = 1;
            this.lblOwnerSite.Text = "所属网点：";
            // 
            // lblHuiPiType
            // 
            this.lblHuiPiType.Location = new System.Drawing.Point(4, 69);
            this.lblHuiPiType.Name = "lblHuiPiType";
            this.lblHuiPiType.Size = new System.Drawing.Size(60, 14);
            this.lblHuiPiType.TabIndex = 1;
            this.lblHuiPiType.Text = "回皮类型：";
            // 
            // chkManualWeight
            // 
            this.chkManualWeight.Location = new System.Drawing.Point(372, 25);
            this.chkManualWeight.Name = "chkManualWeight";
            this.chkManualWeight.Properties.Caption = "手工输入";
            this.chkManualWeight.Size = new System.Drawing.Size(110, 19);
            this.chkManualWeight.TabIndex = 250;
            this.chkManualWeight.CheckedChanged += new System.EventHandler(this.chkManualWeight_CheckedChanged);
            // 
            // lblPiZhong
            // 
            this.lblPiZhong.Location = new System.Drawing.Point(28, 30);
            this.lblPiZhong.Name = "lblPiZhong";
            this.lblPiZhong.Size = new System.Drawing.Size(36, 14);
            this.lblPiZhong.TabIndex = 1;
            this.lblPiZhong.Text = "皮重：";
            // 
            // txtTareWeight
            // 
            this.txtTareWeight.EditValue = "0";
            this.txtTareWeight.Location = new System.Drawing.Point(70, 18);
            this.txtTareWeight.Name = "txtTareWeight";
            this.txtTareWeight.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtTareWeight.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.txtTareWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtTareWeight.Properties.Appearance.Options.UseFont = true;
            this.txtTareWeight.Properties.AutoHeight = false;
            this.txtTareWeight.Properties.Mask.EditMask = "\\d+";
            this.txtTareWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTareWeight.Properties.MaxLength = 7;
            this.txtTareWeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTareWeight.Size = new System.Drawing.Size(296, 39);
            this.txtTareWeight.TabIndex = 2;
            // 
            // lblTruckNumber
            // 
            this.lblTruckNumber.Location = new System.Drawing.Point(4, 101);
            this.lblTruckNumber.Name = "lblTruckNumber";
            this.lblTruckNumber.Size = new System.Drawing.Size(60, 14);
            this.lblTruckNumber.TabIndex = 1;
            this.lblTruckNumber.Text = "班车牌号：";
            // 
            // txtTruckId
            // 
            this.txtTruckId.EditValue = "";
            this.txtTruckId.Location = new System.Drawing.Point(386, 50);
            this.txtTruckId.Name = "txtTruckId";
            this.txtTruckId.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtTruckId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtTruckId.Properties.Appearance.Options.UseBackColor = true;
            this.txtTruckId.Properties.Appearance.Options.UseFont = true;
            this.txtTruckId.Properties.MaxLength = 13;
            this.txtTruckId.Properties.ReadOnly = true;
            this.txtTruckId.Size = new System.Drawing.Size(153, 20);
            this.txtTruckId.TabIndex = 1;
            // 
            // txtSiteId
            // 
            this.txtSiteId.EditValue = "";
            this.txtSiteId.Location = new System.Drawing.Point(386, 76);
            this.txtSiteId.Name = "txtSiteId";
            this.txtSiteId.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtSiteId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtSiteId.Properties.Appearance.Options.UseBackColor = true;
            this.txtSiteId.Properties.Appearance.Options.UseFont = true;
            this.txtSiteId.Properties.MaxLength = 13;
            this.txtSiteId.Properties.ReadOnly = true;
            this.txtSiteId.Size = new System.Drawing.Size(153, 20);
            this.txtSiteId.TabIndex = 1;
            // 
            // radioTareType
            // 
            this.radioTareType.EditValue = ((short)(0));
            this.radioTareType.Location = new System.Drawing.Point(70, 66);
            this.radioTareType.Name = "radioTareType";
            this.radioTareType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "空车回皮"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "过路班车")});
            this.radioTareType.Size = new System.Drawing.Size(296, 24);
            this.radioTareType.TabIndex = 3;
            // 
            // txtWeightId
            // 
            this.txtWeightId.EditValue = "";
            this.txtWeightId.Location = new System.Drawing.Point(386, 102);
            this.txtWeightId.Name = "txtWeightId";
            this.txtWeightId.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtWeightId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtWeightId.Properties.Appearance.Options.UseBackColor = true;
            this.txtWeightId.Properties.Appearance.Options.UseFont = true;
            this.txtWeightId.Properties.MaxLength = 13;
            this.txtWeightId.Properties.ReadOnly = true;
            this.txtWeightId.Size = new System.Drawing.Size(153, 20);
            this.txtWeightId.TabIndex = 1;
            // 
            // FrmSaveHuiPi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 203);
            this.Controls.Add(this.radioTareType);
            this.Controls.Add(this.txtTruckNumber);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtWeightId);
            this.Controls.Add(this.txtSiteId);
            this.Controls.Add(this.txtTruckId);
            this.Controls.Add(this.txtOwnerSite);
            this.Controls.Add(this.lblOwnerSite);
            this.Controls.Add(this.lblHuiPiType);
            this.Controls.Add(this.chkManualWeight);
            this.Controls.Add(this.lblPiZhong);
            this.Controls.Add(this.txtTareWeight);
            this.Controls.Add(this.lblTruckNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSaveHuiPi";
            this.Text = "回皮";
            this.Activated += new System.EventHandler(this.FrmSaveHuiPi_Activated);
            this.Deactivate += new System.EventHandler(this.FrmSaveHuiPi_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOwnerSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTareWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTareType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightId.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraEditors.ButtonEdit txtTruckNumber;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        public DevExpress.XtraEditors.TextEdit txtOwnerSite;
        private DevExpress.XtraEditors.LabelControl lblOwnerSite;
        private DevExpress.XtraEditors.LabelControl lblHuiPiType;
        private DevExpress.XtraEditors.CheckEdit chkManualWeight;
        private DevExpress.XtraEditors.LabelControl lblPiZhong;
        public DevExpress.XtraEditors.TextEdit txtTareWeight;
        private DevExpress.XtraEditors.LabelControl lblTruckNumber;
        public DevExpress.XtraEditors.TextEdit txtTruckId;
        public DevExpress.XtraEditors.TextEdit txtSiteId;
        private DevExpress.XtraEditors.RadioGroup radioTareType;
        public DevExpress.XtraEditors.TextEdit txtWeightId;
    }
}
