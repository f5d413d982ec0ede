namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    partial class FrmNewPrintDataDZMD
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
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewPrintDataDZMD));
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ckePrintSku = new DevExpress.XtraEditors.CheckEdit();
            this.chkSIsPrintShopInfo = new DevExpress.XtraEditors.CheckEdit();
            this.prbMessage = new System.Windows.Forms.ProgressBar();
            this.lblDownload = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckePrintSku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSIsPrintShopInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.ckePrintSku);
            this.groupControl1.Controls.Add(this.chkSIsPrintShopInfo);
            this.groupControl1.Controls.Add(this.prbMessage);
            this.groupControl1.Controls.Add(this.lblDownload);
            this.groupControl1.Controls.Add(this.comboBoxEdit2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 250);
            this.groupControl1.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Location = new System.Drawing.Point(65, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(310, 19);
            this.labelControl4.TabIndex = 68;
            this.labelControl4.Text = "打印机无水印或水印过黑解决办法-点击这里";
            this.labelControl4.Click += new System.EventHandler(this.blContactus_Click);
            // 
            // ckePrintSku
            // 
            this.ckePrintSku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckePrintSku.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckePrintSku.Location = new System.Drawing.Point(209, 154);
            this.ckePrintSku.Name = "ckePrintSku";
            this.ckePrintSku.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ckePrintSku.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ckePrintSku.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ckePrintSku.Properties.Appearance.Options.UseBackColor = true;
            this.ckePrintSku.Properties.Appearance.Options.UseFont = true;
            this.ckePrintSku.Properties.Appearance.Options.UseForeColor = true;
            this.ckePrintSku.Properties.Caption = "是否打印Sku值";
            this.ckePrintSku.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.ckePrintSku.Properties.PictureChecked = global::DRARELOR.KDGJPrint.Properties.Resources.chk_checked;
            this.ckePrintSku.Properties.PictureGrayed = global::DRARELOR.KDGJPrint.Properties.Resources.un_checked;
            this.ckePrintSku.Properties.PictureUnchecked = global::DRARELOR.KDGJPrint.Properties.Resources.un_checked;
            this.ckePrintSku.Size = new System.Drawing.Size(110, 22);
            toolTipTitleItem1.Text = "系统提示";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "勾选后可打印商品信息如物品和数量,如果不需要打印 请取消勾选";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.ckePrintSku.SuperTip = superToolTip1;
            this.ckePrintSku.TabIndex = 67;
            this.ckePrintSku.Visible = false;
            // 
            // chkSIsPrintShopInfo
            // 
            this.chkSIsPrintShopInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSIsPrintShopInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSIsPrintShopInfo.EditValue = true;
            this.chkSIsPrintShopInfo.Location = new System.Drawing.Point(66, 154);
            this.chkSIsPrintShopInfo.Name = "chkSIsPrintShopInfo";
            this.chkSIsPrintShopInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkSIsPrintShopInfo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkSIsPrintShopInfo.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.chkSIsPrintShopInfo.Properties.Appearance.Options.UseBackColor = true;
            this.chkSIsPrintShopInfo.Properties.Appearance.Options.UseFont = true;
            this.chkSIsPrintShopInfo.Properties.Appearance.Options.UseForeColor = true;
            this.chkSIsPrintShopInfo.Properties.Caption = "是否打印商品信息";
            this.chkSIsPrintShopInfo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkSIsPrintShopInfo.Properties.PictureChecked = global::DRARELOR.KDGJPrint.Properties.Resources.chk_checked;
            this.chkSIsPrintShopInfo.Properties.PictureGrayed = global::DRARELOR.KDGJPrint.Properties.Resources.un_checked;
            this.chkSIsPrintShopInfo.Properties.PictureUnchecked = global::DRARELOR.KDGJPrint.Properties.Resources.un_checked;
            this.chkSIsPrintShopInfo.Size = new System.Drawing.Size(137, 22);
            toolTipTitleItem2.Text = "系统提示";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "勾选后可打印商品信息如物品和数量,如果不需要打印 请取消勾选";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.chkSIsPrintShopInfo.SuperTip = superToolTip2;
            this.chkSIsPrintShopInfo.TabIndex = 63;
            // 
            // prbMessage
            // 
            this.prbMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prbMessage.Location = new System.Drawing.Point(2, 223);
            this.prbMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.prbMessage.Name = "prbMessage";
            this.prbMessage.Size = new System.Drawing.Size(416, 25);
            this.prbMessage.TabIndex = 62;
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDownload.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Location = new System.Drawing.Point(65, 183);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(52, 14);
            toolTipTitleItem3.Text = "系统消息";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.lblDownload.SuperTip = superToolTip3;
            this.lblDownload.TabIndex = 10;
            this.lblDownload.Text = "打印浏览";
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.EditValue = "";
            this.comboBoxEdit2.Location = new System.Drawing.Point(148, 114);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit2.Size = new System.Drawing.Size(194, 20);
            this.comboBoxEdit2.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(32, 117);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "选择电子面单模板:";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "";
            this.comboBoxEdit1.Location = new System.Drawing.Point(148, 78);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(194, 20);
            this.comboBoxEdit1.TabIndex = 5;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(249, 183);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.ToolTipTitle = "取消分单";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(146, 183);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "打印";
            this.simpleButton1.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(31, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(374, 19);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "重要提示:请在打印之前确保获取最新大头笔和运单号";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(68, 81);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "选择打印机:";
            // 
            // FrmNewPrintDataDZMD
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewPrintDataDZMD";
            this.Text = "电子面单打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNewPrintDataDZMD_FormClosing);
            this.Load += new System.EventHandler(this.FrmNewPrintDataDZMD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckePrintSku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSIsPrintShopInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraEditors.LabelControl lblDownload;
        private System.Windows.Forms.ProgressBar prbMessage;
        private DevExpress.XtraEditors.CheckEdit chkSIsPrintShopInfo;
        private DevExpress.XtraEditors.CheckEdit ckePrintSku;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
