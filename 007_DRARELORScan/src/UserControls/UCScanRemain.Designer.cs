namespace DRARELOR.Scan.UserControls
{
    partial class UCScanRemain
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

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.RequiredItem1 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditRemainReason = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBillCode = new DevExpress.XtraEditors.LabelControl();
            this.gridControlScanRemain = new DevExpress.XtraGrid.GridControl();
            this.gridViewScanRemain = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditRemainReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlScanRemain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewScanRemain)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cmbInterval);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.RequiredItem1);
            this.panelControl1.Controls.Add(this.btnEditRemainReason);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtBillCode);
            this.panelControl1.Controls.Add(this.lblBillCode);
            this.panelControl1.Location = new System.Drawing.Point(-1, -1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(900, 57);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(884, 21);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(15, 14);
            this.labelControl3.TabIndex = 64;
            this.labelControl3.Text = "秒";
            // 
            // cmbInterval
            // 
            this.cmbInterval.AllowDrop = true;
            this.cmbInterval.EditValue = "30";
            this.cmbInterval.Location = new System.Drawing.Point(831, 16);
            this.cmbInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInterval.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.cmbInterval.Properties.Appearance.Options.UseFont = true;
            this.cmbInterval.Properties.Appearance.Options.UseForeColor = true;
            this.cmbInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInterval.Properties.Items.AddRange(new object[] {
            "5",
            "10",
            "30",
            "60"});
            this.cmbInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbInterval.Size = new System.Drawing.Size(47, 24);
            this.cmbInterval.TabIndex = 63;
            this.cmbInterval.TabStop = false;
            this.cmbInterval.SelectedValueChanged += new System.EventHandler(this.cmbInterval_SelectedValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(722, 21);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(105, 14);
            this.labelControl4.TabIndex = 62;
            this.labelControl4.Text = "数据上传时间：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(699, 22);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(7, 14);
            this.labelControl2.TabIndex = 43;
            this.labelControl2.Text = "*";
            // 
            // RequiredItem1
            // 
            this.RequiredItem1.Location = new System.Drawing.Point(282, 24);
            this.RequiredItem1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RequiredItem1.Name = "RequiredItem1";
            this.RequiredItem1.Size = new System.Drawing.Size(7, 14);
            this.RequiredItem1.TabIndex = 42;
            this.RequiredItem1.Text = "*";
            // 
            // btnEditRemainReason
            // 
            this.btnEditRemainReason.EditValue = "";
            this.btnEditRemainReason.Location = new System.Drawing.Point(379, 15);
            this.btnEditRemainReason.Name = "btnEditRemainReason";
            this.btnEditRemainReason.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnEditRemainReason.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnEditRemainReason.Properties.Appearance.Options.UseBackColor = true;
            this.btnEditRemainReason.Properties.Appearance.Options.UseFont = true;
            this.btnEditRemainReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Select", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Delete", null, true)});
            this.btnEditRemainReason.Size = new System.Drawing.Size(314, 26);
            this.btnEditRemainReason.TabIndex = 0;
            this.btnEditRemainReason.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditOtherReason_ButtonClick);
            this.btnEditRemainReason.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEditRemainReason_KeyUp);
            this.btnEditRemainReason.Leave += new System.EventHandler(this.btnEditRemainReason_Leave);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(313, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 17);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "留仓原因：";
            // 
            // txtBillCode
            // 
            this.txtBillCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBillCode.Location = new System.Drawing.Point(78, 15);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtBillCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtBillCode.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtBillCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtBillCode.Properties.Appearance.Options.UseFont = true;
            this.txtBillCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtBillCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{0,16}";
            this.txtBillCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBillCode.Size = new System.Drawing.Size(198, 26);
            this.txtBillCode.TabIndex = 2;
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            // 
            // lblBillCode
            // 
            this.lblBillCode.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillCode.Location = new System.Drawing.Point(12, 20);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Size = new System.Drawing.Size(70, 17);
            this.lblBillCode.TabIndex = 1;
            this.lblBillCode.Text = "运单编号：";
            // 
            // gridControlScanRemain
            // 
            this.gridControlScanRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlScanRemain.Location = new System.Drawing.Point(-1, 55);
            this.gridControlScanRemain.MainView = this.gridViewScanRemain;
            this.gridControlScanRemain.Name = "gridControlScanRemain";
            this.gridControlScanRemain.Size = new System.Drawing.Size(900, 240);
            this.gridControlScanRemain.TabIndex = 1;
            this.gridControlScanRemain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewScanRemain});
            // 
            // gridViewScanRemain
            // 
            this.gridViewScanRemain.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewScanRemain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewScanRemain.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewScanRemain.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewScanRemain.Appearance.Row.Options.UseFont = true;
            this.gridViewScanRemain.Appearance.Row.Options.UseForeColor = true;
            this.gridViewScanRemain.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewScanRemain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewScanRemain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewScanRemain.GridControl = this.gridControlScanRemain;
            this.gridViewScanRemain.Name = "gridViewScanRemain";
            this.gridViewScanRemain.OptionsCustomization.AllowFilter = false;
            this.gridViewScanRemain.OptionsCustomization.AllowSort = false;
            this.gridViewScanRemain.OptionsPrint.AutoWidth = false;
            this.gridViewScanRemain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewScanRemain.OptionsSelection.MultiSelect = true;
            this.gridViewScanRemain.OptionsView.ColumnAutoWidth = false;
            this.gridViewScanRemain.OptionsView.ShowFooter = true;
            this.gridViewScanRemain.OptionsView.ShowGroupPanel = false;
            this.gridViewScanRemain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewScanRemain_KeyUp);
            // 
            // UCScanRemain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridControlScanRemain);
            this.Controls.Add(this.panelControl1);
            this.Name = "UCScanRemain";
            this.Size = new System.Drawing.Size(898, 298);
            this.Load += new System.EventHandler(this.UCScanRemain_Load);
            this.Enter += new System.EventHandler(this.UCScanRemain_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditRemainReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlScanRemain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewScanRemain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblBillCode;
        public DevExpress.XtraGrid.GridControl gridControlScanRemain;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewScanRemain;
        public DevExpress.XtraEditors.ButtonEdit btnEditRemainReason;
        public DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.LabelControl RequiredItem1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInterval;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
