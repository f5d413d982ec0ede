namespace DRARELOR.Scan.UserControls
{
    partial class UCScanDisp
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
            this.btnEditDispatchMan = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlScanDisp = new DevExpress.XtraGrid.GridControl();
            this.gridViewScanDisp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtBillCode);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.btnEditDispatchMan);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cmbInterval);
            this.panelControl1.Controls.Add(this.labelControl4);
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
            this.labelControl2.Text = "派件员：";
            // 
            // btnEditDispatchMan
            // 
            this.btnEditDispatchMan.Location = new System.Drawing.Point(296, 16);
            this.btnEditDispatchMan.Name = "btnEditDispatchMan";
            this.btnEditDispatchMan.Size = new System.Drawing.Size(150, 26);
            this.btnEditDispatchMan.TabIndex = 2;
            this.btnEditDispatchMan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.btnEditDispatchMan.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditDispatchMan_ButtonClick);
            this.btnEditDispatchMan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEditDispatchMan_KeyUp);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(458, 21);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "数据上传时间：";
            // 
            // cmbInterval
            // 
            this.cmbInterval.EditValue = "30";
            this.cmbInterval.Location = new System.Drawing.Point(556, 16);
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
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(608, 21);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "秒";
            // 
            // gridControlScanDisp
            // 
            this.gridControlScanDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlScanDisp.MainView = this.gridViewScanDisp;
            this.gridControlScanDisp.Name = "gridControlScanDisp";
            this.gridControlScanDisp.TabIndex = 1;
            this.gridControlScanDisp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewScanDisp});
            // 
            // gridViewScanDisp
            // 
            this.gridViewScanDisp.GridControl = this.gridControlScanDisp;
            this.gridViewScanDisp.Name = "gridViewScanDisp";
            this.gridViewScanDisp.OptionsCustomization.AllowFilter = false;
            this.gridViewScanDisp.OptionsCustomization.AllowSort = false;
            this.gridViewScanDisp.OptionsSelection.MultiSelect = true;
            this.gridViewScanDisp.OptionsView.ColumnAutoWidth = false;
            this.gridViewScanDisp.OptionsView.ShowFooter = true;
            this.gridViewScanDisp.OptionsView.ShowGroupPanel = false;
            this.gridViewScanDisp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewScanDisp_KeyUp);
            // 
            // UCScanDisp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridControlScanDisp);
            this.Controls.Add(this.panelControl1);
            this.Name = "UCScanDisp";
            this.Size = new System.Drawing.Size(898, 334);
            this.Load += new System.EventHandler(this.UCScanDisp_Load);
            this.Enter += new System.EventHandler(this.UCScanDisp_Enter);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.ButtonEdit btnEditDispatchMan;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInterval;
        public DevExpress.XtraGrid.GridControl gridControlScanDisp;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewScanDisp;
    }
}
