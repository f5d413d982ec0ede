namespace DRARELOR.Scan.UserControls
{
    partial class UCScanSend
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditNextSite = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtBagNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtCarCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlScanSend = new DevExpress.XtraGrid.GridControl();
            this.gridViewScanSend = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtBillCode);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.btnEditNextSite);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cmbClass);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txtBagNo);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.txtCarCode);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.cmbInterval);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(899, 57);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "运单编号：";
            // 
            // txtBillCode
            // 
            this.txtBillCode.Location = new System.Drawing.Point(78, 16);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(150, 26);
            this.txtBillCode.TabIndex = 1;
            this.txtBillCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBillCode.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtBillCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtBillCode.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtBillCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtBillCode.Properties.Appearance.Options.UseFont = true;
            this.txtBillCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(240, 21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "下一站：";
            // 
            // btnEditNextSite
            // 
            this.btnEditNextSite.Location = new System.Drawing.Point(296, 16);
            this.btnEditNextSite.Name = "btnEditNextSite";
            this.btnEditNextSite.Size = new System.Drawing.Size(150, 26);
            this.btnEditNextSite.TabIndex = 2;
            this.btnEditNextSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.btnEditNextSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditNextSite_ButtonClick);
            this.btnEditNextSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEditNextSite_KeyUp);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(458, 21);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "班次：";
            // 
            // cmbClass
            // 
            this.cmbClass.Location = new System.Drawing.Point(500, 16);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(80, 26);
            this.cmbClass.TabIndex = 3;
            this.cmbClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(592, 21);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "袋号：";
            // 
            // txtBagNo
            // 
            this.txtBagNo.Location = new System.Drawing.Point(634, 16);
            this.txtBagNo.Name = "txtBagNo";
            this.txtBagNo.Size = new System.Drawing.Size(110, 26);
            this.txtBagNo.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(756, 21);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "车签：";
            // 
            // txtCarCode
            // 
            this.txtCarCode.Location = new System.Drawing.Point(798, 16);
            this.txtCarCode.Name = "txtCarCode";
            this.txtCarCode.Size = new System.Drawing.Size(110, 26);
            this.txtCarCode.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(920, 21);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "数据上传时间：";
            // 
            // cmbInterval
            // 
            this.cmbInterval.EditValue = "30";
            this.cmbInterval.Location = new System.Drawing.Point(1018, 16);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Properties.Items.AddRange(new object[] {
            "5",
            "10",
            "30",
            "60"});
            this.cmbInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbInterval.Size = new System.Drawing.Size(47, 24);
            this.cmbInterval.TabStop = false;
            this.cmbInterval.SelectedValueChanged += new System.EventHandler(this.cmbInterval_SelectedValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(1070, 21);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "秒";
            // 
            // gridControlScanSend
            // 
            this.gridControlScanSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlScanSend.MainView = this.gridViewScanSend;
            this.gridControlScanSend.Name = "gridControlScanSend";
            this.gridControlScanSend.TabIndex = 1;
            this.gridControlScanSend.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewScanSend});
            // 
            // gridViewScanSend
            // 
            this.gridViewScanSend.GridControl = this.gridControlScanSend;
            this.gridViewScanSend.Name = "gridViewScanSend";
            this.gridViewScanSend.OptionsCustomization.AllowFilter = false;
            this.gridViewScanSend.OptionsCustomization.AllowSort = false;
            this.gridViewScanSend.OptionsSelection.MultiSelect = true;
            this.gridViewScanSend.OptionsView.ColumnAutoWidth = false;
            this.gridViewScanSend.OptionsView.ShowFooter = true;
            this.gridViewScanSend.OptionsView.ShowGroupPanel = false;
            this.gridViewScanSend.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewScanSend_KeyUp);
            // 
            // UCScanSend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridControlScanSend);
            this.Controls.Add(this.panelControl1);
            this.Name = "UCScanSend";
            this.Size = new System.Drawing.Size(898, 334);
            this.Load += new System.EventHandler(this.UCScanSend_Load);
            this.Enter += new System.EventHandler(this.UCScanSend_Enter);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.ButtonEdit btnEditNextSite;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.ComboBoxEdit cmbClass;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.TextEdit txtBagNo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.TextEdit txtCarCode;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInterval;
        public DevExpress.XtraGrid.GridControl gridControlScanSend;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewScanSend;
    }
}
