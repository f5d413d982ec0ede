namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    partial class FrmPrintDataCXDYMD
    {
        /// <summary>
        /// 打印对话框的布局(控件为 FrmPrintDataCXDYMD.cs 所声明)：打印机、打印方式、面单种类，普通面单模板与起始单号，电子面单模板与类型
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbPrintMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ckElectronic = new DevExpress.XtraEditors.CheckEdit();
            this.ckProvinceOrCompany = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cmbTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtStartBillCode = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cmbElecTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cmbElecType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.cmbPrinter);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.cmbPrintMode);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.ckElectronic);
            this.groupControl1.Controls.Add(this.ckProvinceOrCompany);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Controls.Add(this.panelControl2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.progressBar1);
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 300);
            this.groupControl1.Text = "打印设置";
            // 
            // printer, print mode, kind of waybill
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "打印机:";
            this.cmbPrinter.Location = new System.Drawing.Point(130, 37);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPrinter.Size = new System.Drawing.Size(250, 20);
            this.labelControl2.Location = new System.Drawing.Point(30, 70);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "打印方式:";
            this.cmbPrintMode.Location = new System.Drawing.Point(130, 67);
            this.cmbPrintMode.Name = "cmbPrintMode";
            this.cmbPrintMode.Properties.Items.AddRange(new object[] { "打印", "再次打印" });
            this.cmbPrintMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPrintMode.Size = new System.Drawing.Size(250, 20);
            this.cmbPrintMode.SelectedIndexChanged += new System.EventHandler(this.cmbPrintType_SelectedIndexChanged);
            this.labelControl5.Location = new System.Drawing.Point(30, 100);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "面单种类:";
            this.ckElectronic.Location = new System.Drawing.Point(130, 97);
            this.ckElectronic.Name = "ckElectronic";
            this.ckElectronic.Properties.Caption = "电子面单";
            this.ckElectronic.Size = new System.Drawing.Size(100, 19);
            this.ckElectronic.CheckedChanged += new System.EventHandler(this.chkPrintOrder_CheckedChanged);
            this.ckProvinceOrCompany.Location = new System.Drawing.Point(250, 97);
            this.ckProvinceOrCompany.Name = "ckProvinceOrCompany";
            this.ckProvinceOrCompany.Properties.Caption = "普通面单";
            this.ckProvinceOrCompany.Size = new System.Drawing.Size(100, 19);
            this.ckProvinceOrCompany.CheckedChanged += new System.EventHandler(this.chkPrintBill_CheckedChanged);
            // 
            // panelControl1: plain waybill template and first bill number
            // 
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.cmbTemplate);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.txtStartBillCode);
            this.panelControl1.Location = new System.Drawing.Point(10, 125);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(400, 80);
            this.labelControl8.Location = new System.Drawing.Point(20, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "普通面单模板:";
            this.cmbTemplate.Location = new System.Drawing.Point(120, 9);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTemplate.Size = new System.Drawing.Size(250, 20);
            this.labelControl7.Location = new System.Drawing.Point(20, 44);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "起始运单号:";
            this.txtStartBillCode.Location = new System.Drawing.Point(120, 41);
            this.txtStartBillCode.Name = "txtStartBillCode";
            this.txtStartBillCode.Size = new System.Drawing.Size(250, 20);
            // 
            // panelControl2: e-waybill template and type
            // 
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.cmbElecTemplate);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.cmbElecType);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Location = new System.Drawing.Point(10, 125);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(400, 80);
            this.panelControl2.Visible = false;
            this.labelControl9.Location = new System.Drawing.Point(20, 12);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "电子面单模板:";
            this.cmbElecTemplate.Location = new System.Drawing.Point(120, 9);
            this.cmbElecTemplate.Name = "cmbElecTemplate";
            this.cmbElecTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbElecTemplate.Size = new System.Drawing.Size(250, 20);
            this.labelControl11.Location = new System.Drawing.Point(20, 44);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "电子面单类型:";
            this.cmbElecType.Location = new System.Drawing.Point(120, 41);
            this.cmbElecType.Name = "cmbElecType";
            this.cmbElecType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbElecType.Size = new System.Drawing.Size(170, 20);
            this.labelControl10.Location = new System.Drawing.Point(300, 44);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "查询剩余量";
            this.labelControl10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl10.Click += new System.EventHandler(this.btnElecBillCount_Click);
            // 
            // labelControl4: 打印预览
            // 
            this.labelControl4.Location = new System.Drawing.Point(30, 220);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "打印预览";
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(2, 270);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(416, 25);
            // 
            // simpleButton1: 打印, simpleButton2: 取消
            // 
            this.simpleButton1.Location = new System.Drawing.Point(110, 312);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(90, 28);
            this.simpleButton1.Text = "打印";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton0_Click);
            this.simpleButton2.Location = new System.Drawing.Point(230, 312);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(90, 28);
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPrintDataCXDYMD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 352);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintDataCXDYMD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintDataCXDYMD_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrintDataCXDYMD_Load);
            this.groupControl1.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
