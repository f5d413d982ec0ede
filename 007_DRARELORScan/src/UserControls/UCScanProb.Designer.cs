namespace DRARELOR.Scan.UserControls
{
    partial class UCScanProb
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.RequiredItem1 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditProbReason = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBillCode = new DevExpress.XtraEditors.LabelControl();
            this.gridControlScanProb = new DevExpress.XtraGrid.GridControl();
            this.gridViewScanProb = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditProbReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlScanProb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewScanProb)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cmbInterval);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.RequiredItem1);
            this.panelControl1.Controls.Add(this.btnEditProbReason);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtBillCode);
            this.panelControl1.Controls.Add(this.lblBillCode);
            this.panelControl1.Location = new System.Drawing.Point(0, -1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(899, 57);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(879, 23);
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
            this.cmbInterval.Location = new System.Drawing.Point(826, 18);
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
            this.labelControl4.Location = new System.Drawing.Point(717, 23);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(105, 14);
            this.labelControl4.TabIndex = 62;
            this.labelControl4.Text = "数据上传时间：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(694, 23);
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
            // btnEditProbReason
            // 
            this.btnEditProbReason.EditValue = "";
            this.btnEditProbReason.Location = new System.Drawing.Point(371, 16);
            this.btnEditProbReason.Name = "btnEditProbReason";
            this.btnEditProbReason.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnEditProbReason.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnEditProbReason.Properties.Appearance.Options.UseBackColor = true;
            this.btnEditProbReason.Properties.Appearance.Options.UseFont = true;
            this.btnEditProbReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Select", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Delete", null, true)});
            this.btnEditProbReason.Size = new System.Drawing.Size(317, 26);
            this.btnEditProbReason.TabIndex = 3;
            this.btnEditProbReason.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditProbReason_ButtonClick);
            this.btnEditProbReason.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEditProbReason_KeyUp);
            this.btnEditProbReason.Leave += new System.EventHandler(this.btnEditProbReason_Leave);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(305, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 17);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "问题原因：";
            // 
            // txtBillCode
            // 
            this.txtBillCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBillCode.Location = new System.Drawing.Point(78, 16);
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
            this.txtBillCode.TabIndex = 1;
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            // 
            // lblBillCode
            // 
            this.lblBillCode.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillCode.Location = new System.Drawing.Point(12, 21);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Size = new System.Drawing.Size(70, 17);
            this.lblBillCode.TabIndex = 0;
            this.lblBillCode.Text = "运单编号：";
            // 
            // gridControlScanProb
            // 
            this.gridControlScanProb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlScanProb.Location = new System.Drawing.Point(-1, 55);
            this.gridControlScanProb.MainView = this.gridViewScanProb;
            this.gridControlScanProb.Name = "gridControlScanProb";
            this.gridControlScanProb.Size = new System.Drawing.Size(900, 276);
            this.gridControlScanProb.TabIndex = 1;
            this.gridControlScanProb.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewScanProb});
            // 
            // gridViewScanProb
            // 
            this.gridViewScanProb.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewScanProb.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewScanProb.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewScanProb.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewScanProb.Appearance.Row.Options.UseFont = true;
            this.gridViewScanProb.Appearance.Row.Options.UseForeColor = true;
            this.gridViewScanProb.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewScanProb.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewScanProb.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewScanProb.GridControl = this.gridControlScanProb;
            this.gridViewScanProb.Name = "gridViewScanProb";
            this.gridViewScanProb.OptionsCustomization.AllowFilter = false;
            this.gridViewScanProb.OptionsCustomization.AllowSort = false;
            this.gridViewScanProb.OptionsPrint.AutoWidth = false;
            this.gridViewScanProb.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewScanProb.OptionsSelection.MultiSelect = true;
            this.gridViewScanProb.OptionsView.ColumnAutoWidth = false;
            this.gridViewScanProb.OptionsView.ShowFooter = true;
            this.gridViewScanProb.OptionsView.ShowGroupPanel = false;
            this.gridViewScanProb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewScanProb_KeyUp);
            // 
            // UCScanProb
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridControlScanProb);
            this.Controls.Add(this.panelControl1);
            this.Name = "UCScanProb";
            this.Size = new System.Drawing.Size(898, 334);
            this.Tag = "";
            this.Load += new System.EventHandler(this.UCScanProb_Load);
            this.Enter += new System.EventHandler(this.UCScanProb_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditProbReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlScanProb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewScanProb)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblBillCode;
        public DevExpress.XtraGrid.GridControl gridControlScanProb;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewScanProb;
        public DevExpress.XtraEditors.ButtonEdit btnEditProbReason;
        public DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.LabelControl RequiredItem1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInterval;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
