namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    partial class FrmPrintDataDZMD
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintDataDZMD));
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cboElecType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.prbMessage = new System.Windows.Forms.ProgressBar();
            this.lblQueryCount = new DevExpress.XtraEditors.LabelControl();
            this.lblDownload = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboEleTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbo_muduicdprinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboElecType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEleTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_muduicdprinter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideHorizontal;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cboElecType);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.prbMessage);
            this.groupControl1.Controls.Add(this.lblQueryCount);
            this.groupControl1.Controls.Add(this.lblDownload);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.cboEleTemplate);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cbo_muduicdprinter);
            this.groupControl1.Controls.Add(this.btnCancel);
            this.groupControl1.Controls.Add(this.btnPrint);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 294);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "打印设置";
            // 
            // cboElecType
            // 
            this.cboElecType.EditValue = "";
            this.cboElecType.Location = new System.Drawing.Point(147, 160);
            this.cboElecType.Name = "comboBoxEdit3";
            this.cboElecType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboElecType.Size = new System.Drawing.Size(194, 20);
            this.cboElecType.TabIndex = 64;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(55, 163);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(76, 14);
            this.labelControl6.TabIndex = 63;
            this.labelControl6.Text = "电子面单类型:";
            // 
            // prbMessage
            // 
            this.prbMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prbMessage.Location = new System.Drawing.Point(2, 267);
            this.prbMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.prbMessage.Name = "prbMessage";
            this.prbMessage.Size = new System.Drawing.Size(416, 25);
            this.prbMessage.TabIndex = 62;
            // 
            // lblQueryCount
            // 
            this.lblQueryCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQueryCount.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblQueryCount.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblQueryCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQueryCount.Location = new System.Drawing.Point(347, 200);
            this.lblQueryCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblQueryCount.Name = "labelControl5";
            this.lblQueryCount.Size = new System.Drawing.Size(65, 14);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblQueryCount.SuperTip = superToolTip1;
            this.lblQueryCount.TabIndex = 11;
            this.lblQueryCount.Text = "查询剩余量";
            this.lblQueryCount.Click += new System.EventHandler(this.lblQueryCount_Click);
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDownload.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Location = new System.Drawing.Point(49, 236);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(52, 14);
            toolTipTitleItem2.Text = "系统消息";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.lblDownload.SuperTip = superToolTip2;
            this.lblDownload.TabIndex = 10;
            this.lblDownload.Text = "打印浏览";
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(147, 197);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit1.Properties.Mask.EditMask = "d";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit1.Properties.NullValuePrompt = "请输入普通面单起始单号";
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEdit1.Size = new System.Drawing.Size(194, 20);
            this.textEdit1.TabIndex = 9;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(43, 200);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "当前绑定商家ID:";
            // 
            // cboEleTemplate
            // 
            this.cboEleTemplate.EditValue = "";
            this.cboEleTemplate.Location = new System.Drawing.Point(147, 121);
            this.cboEleTemplate.Name = "comboBoxEdit2";
            this.cboEleTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEleTemplate.Size = new System.Drawing.Size(194, 20);
            this.cboEleTemplate.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(31, 124);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "选择电子面单模板:";
            // 
            // cbo_muduicdprinter
            // 
            this.cbo_muduicdprinter.EditValue = "";
            this.cbo_muduicdprinter.Location = new System.Drawing.Point(147, 85);
            this.cbo_muduicdprinter.Name = "comboBoxEdit1";
            this.cbo_muduicdprinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbo_muduicdprinter.Size = new System.Drawing.Size(194, 20);
            this.cbo_muduicdprinter.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 236);
            this.btnCancel.Name = "simpleButton2";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipTitle = "取消分单";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(126, 236);
            this.btnPrint.Name = "simpleButton1";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印";
            this.btnPrint.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labelControl2.Location = new System.Drawing.Point(58, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(310, 19);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "重要提示:请在打印之前确保获取最新大头笔";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(67, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "选择打印机:";
            // 
            // FrmPrintDataDZMD
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 294);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintDataDZMD";
            this.Text = "电子面单打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintDataDZMD_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrintDataDZMD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboElecType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEleTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_muduicdprinter.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbo_muduicdprinter;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cboEleTemplate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraEditors.LabelControl lblDownload;
        private DevExpress.XtraEditors.LabelControl lblQueryCount;
        private System.Windows.Forms.ProgressBar prbMessage;
        private DevExpress.XtraEditors.ComboBoxEdit cboElecType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
