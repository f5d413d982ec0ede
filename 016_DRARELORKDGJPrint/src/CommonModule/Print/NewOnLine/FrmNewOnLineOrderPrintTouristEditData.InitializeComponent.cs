namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    partial class FrmNewOnLineOrderPrintTouristEditData
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewOnLineOrderPrintTouristEditData));
            this.lblShop = new System.Windows.Forms.Label();
            this.lblSendAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblSendArea = new DevExpress.XtraEditors.LabelControl();
            this.txtSendPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblSendPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtSendMan = new DevExpress.XtraEditors.TextEdit();
            this.lblSendMan = new DevExpress.XtraEditors.LabelControl();
            this.txtSendAddress = new DevExpress.XtraEditors.TextEdit();
            this.alertPrintInfo = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.btnClearBillCodeAndOrderNumber = new DevExpress.XtraEditors.SimpleButton();
            this.groupOther = new DevExpress.XtraEditors.GroupControl();
            this.txtTotalNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblTotalNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblGoodsPayment = new DevExpress.XtraEditors.LabelControl();
            this.txtGoodsPayment = new DevExpress.XtraEditors.TextEdit();
            this.lblGoodsName = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.cmbGoodsName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbmShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShopTip = new System.Windows.Forms.Label();
            this.btnSmartAddress = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveBill = new DevExpress.XtraEditors.SimpleButton();
            this.groupReceiveMan = new DevExpress.XtraEditors.GroupControl();
            this.btnSelectReceiveAddress = new DevExpress.XtraEditors.SimpleButton();
            this.btnReceivePostcode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblReceivePostcode = new DevExpress.XtraEditors.LabelControl();
            this.btnClearReceiveMan = new DevExpress.XtraEditors.SimpleButton();
            this.txtReceiveCompany = new DevExpress.XtraEditors.TextEdit();
            this.lblReceiveCompany = new DevExpress.XtraEditors.LabelControl();
            this.dgvReceiveArea = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridViewReceiveArea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReceiveFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveSimpleSpelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtReceiveAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblReceiveAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveArea = new DevExpress.XtraEditors.LabelControl();
            this.txtReceivePhone = new DevExpress.XtraEditors.TextEdit();
            this.lblReceivePhone = new DevExpress.XtraEditors.LabelControl();
            this.txtReceiveMan = new DevExpress.XtraEditors.TextEdit();
            this.lblReceiveMan = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendPostcode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSendPostcode = new DevExpress.XtraEditors.LabelControl();
            this.txtSendCompany = new DevExpress.XtraEditors.TextEdit();
            this.lblSendCompany = new DevExpress.XtraEditors.LabelControl();
            this.dgvSendArea = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridViewSendArea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSendFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendSimpleSpelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupSendMan = new DevExpress.XtraEditors.GroupControl();
            this.btnSelectSendAddress = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).BeginInit();
            this.groupOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReceiveMan)).BeginInit();
            this.groupReceiveMan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReceivePostcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiveArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReceiveArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendPostcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSendArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSendMan)).BeginInit();
            this.groupSendMan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(8, 7);
            this.lblShop.Name = "label2";
            this.lblShop.Size = new System.Drawing.Size(68, 17);
            this.lblShop.TabIndex = 217;
            this.lblShop.Text = "选择店铺：";
            // 
            // lblSendAddress
            // 
            this.lblSendAddress.Location = new System.Drawing.Point(12, 123);
            this.lblSendAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSendAddress.Name = "lblSendAddress";
            this.lblSendAddress.Size = new System.Drawing.Size(52, 14);
            this.lblSendAddress.TabIndex = 6;
            this.lblSendAddress.Text = "街道地址:";
            // 
            // lblSendArea
            // 
            this.lblSendArea.Location = new System.Drawing.Point(12, 82);
            this.lblSendArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSendArea.Name = "lblSendArea";
            this.lblSendArea.Size = new System.Drawing.Size(52, 14);
            this.lblSendArea.TabIndex = 4;
            this.lblSendArea.Text = "寄件区域:";
            // 
            // txtSendPhone
            // 
            this.txtSendPhone.Location = new System.Drawing.Point(306, 38);
            this.txtSendPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSendPhone.Name = "txtSendPhone";
            this.txtSendPhone.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtSendPhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendPhone.Properties.Mask.BeepOnError = true;
            this.txtSendPhone.Properties.MaxLength = 50;
            this.txtSendPhone.Properties.NullValuePrompt = "手机、座机";
            this.txtSendPhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendPhone.Size = new System.Drawing.Size(140, 20);
            this.txtSendPhone.TabIndex = 3;
            // 
            // lblSendPhone
            // 
            this.lblSendPhone.Location = new System.Drawing.Point(243, 41);
            this.lblSendPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSendPhone.Name = "lblSendPhone";
            this.lblSendPhone.Size = new System.Drawing.Size(52, 14);
            this.lblSendPhone.TabIndex = 2;
            this.lblSendPhone.Text = "寄件电话:";
            // 
            // txtSendMan
            // 
            this.txtSendMan.Location = new System.Drawing.Point(75, 38);
            this.txtSendMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSendMan.Name = "txtSendMan";
            this.txtSendMan.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtSendMan.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendMan.Properties.Mask.BeepOnError = true;
            this.txtSendMan.Properties.MaxLength = 50;
            this.txtSendMan.Properties.NullValuePrompt = "请输入寄件人姓名";
            this.txtSendMan.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendMan.Size = new System.Drawing.Size(140, 20);
            this.txtSendMan.TabIndex = 1;
            // 
            // lblSendMan
            // 
            this.lblSendMan.Location = new System.Drawing.Point(24, 41);
            this.lblSendMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSendMan.Name = "lblSendMan";
            this.lblSendMan.Size = new System.Drawing.Size(40, 14);
            this.lblSendMan.TabIndex = 0;
            this.lblSendMan.Text = "寄件人:";
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.Location = new System.Drawing.Point(75, 123);
            this.txtSendAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtSendAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendAddress.Properties.MaxLength = 100;
            this.txtSendAddress.Properties.NullValuePrompt = "最少三个字符，最多五十个字符，不可以全英文、全数字";
            this.txtSendAddress.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendAddress.Size = new System.Drawing.Size(371, 20);
            this.txtSendAddress.TabIndex = 7;
            this.txtSendAddress.Leave += new System.EventHandler(this.txtSendAddress_Leave);
            // 
            // alertPrintInfo
            // 
            this.alertPrintInfo.AlertFormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideHorizontal;
            // 
            // btnClearBillCodeAndOrderNumber
            // 
            this.btnClearBillCodeAndOrderNumber.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnClearBillCodeAndOrderNumber.Appearance.Options.UseForeColor = true;
            this.btnClearBillCodeAndOrderNumber.Location = new System.Drawing.Point(763, 37);
            this.btnClearBillCodeAndOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClearBillCodeAndOrderNumber.Name = "btnClearBillCodeAndOrderNumber";
            this.btnClearBillCodeAndOrderNumber.Size = new System.Drawing.Size(122, 28);
            this.btnClearBillCodeAndOrderNumber.TabIndex = 32;
            this.btnClearBillCodeAndOrderNumber.Text = "清空其他";
            this.btnClearBillCodeAndOrderNumber.Click += new System.EventHandler(this.lblOtherClear_Click);
            // 
            // groupOther
            // 
            this.groupOther.Controls.Add(this.btnClearBillCodeAndOrderNumber);
            this.groupOther.Controls.Add(this.txtTotalNumber);
            this.groupOther.Controls.Add(this.lblTotalNumber);
            this.groupOther.Controls.Add(this.txtRemark);
            this.groupOther.Controls.Add(this.lblGoodsPayment);
            this.groupOther.Controls.Add(this.txtGoodsPayment);
            this.groupOther.Controls.Add(this.lblGoodsName);
            this.groupOther.Controls.Add(this.lblRemark);
            this.groupOther.Controls.Add(this.cmbGoodsName);
            this.groupOther.Location = new System.Drawing.Point(0, 266);
            this.groupOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupOther.Name = "groupControl1";
            this.groupOther.Size = new System.Drawing.Size(937, 178);
            this.groupOther.TabIndex = 213;
            this.groupOther.Text = "其他";
            // 
            // txtTotalNumber
            // 
            this.txtTotalNumber.EditValue = "";
            this.txtTotalNumber.Location = new System.Drawing.Point(380, 45);
            this.txtTotalNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotalNumber.Name = "txtTotalNumber";
            this.txtTotalNumber.Properties.Mask.BeepOnError = true;
            this.txtTotalNumber.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
            this.txtTotalNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalNumber.Properties.MaxLength = 6;
            this.txtTotalNumber.Size = new System.Drawing.Size(115, 20);
            this.txtTotalNumber.TabIndex = 20;
            // 
            // lblTotalNumber
            // 
            this.lblTotalNumber.Location = new System.Drawing.Point(336, 46);
            this.lblTotalNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTotalNumber.Name = "labelControl7";
            this.lblTotalNumber.Size = new System.Drawing.Size(28, 14);
            this.lblTotalNumber.TabIndex = 19;
            this.lblTotalNumber.Text = "数量:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(65, 73);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(854, 98);
            this.txtRemark.TabIndex = 18;
            // 
            // lblGoodsPayment
            // 
            this.lblGoodsPayment.Location = new System.Drawing.Point(526, 48);
            this.lblGoodsPayment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblGoodsPayment.Name = "lblGoodsPayMent";
            this.lblGoodsPayment.Size = new System.Drawing.Size(52, 14);
            this.lblGoodsPayment.TabIndex = 10;
            this.lblGoodsPayment.Text = "到付金额:";
            // 
            // txtGoodsPayment
            // 
            this.txtGoodsPayment.EditValue = "";
            this.txtGoodsPayment.Location = new System.Drawing.Point(602, 45);
            this.txtGoodsPayment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGoodsPayment.Name = "txtGoodsPayment";
            this.txtGoodsPayment.Properties.Mask.BeepOnError = true;
            this.txtGoodsPayment.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
            this.txtGoodsPayment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGoodsPayment.Properties.MaxLength = 6;
            this.txtGoodsPayment.Size = new System.Drawing.Size(111, 20);
            this.txtGoodsPayment.TabIndex = 11;
            // 
            // lblGoodsName
            // 
            this.lblGoodsName.Location = new System.Drawing.Point(24, 48);
            this.lblGoodsName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblGoodsName.Name = "lblGoodsType";
            this.lblGoodsName.Size = new System.Drawing.Size(28, 14);
            this.lblGoodsName.TabIndex = 6;
            this.lblGoodsName.Text = "品名:";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(24, 112);
            this.lblRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(28, 14);
            this.lblRemark.TabIndex = 16;
            this.lblRemark.Text = "备注:";
            // 
            // cmbGoodsName
            // 
            this.cmbGoodsName.EditValue = "物品";
            this.cmbGoodsName.Location = new System.Drawing.Point(75, 45);
            this.cmbGoodsName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbGoodsName.Name = "cmbGoodsName";
            this.cmbGoodsName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmbGoodsName.Properties.Appearance.Options.UseBackColor = true;
            this.cmbGoodsName.Properties.MaxLength = 50;
            this.cmbGoodsName.Size = new System.Drawing.Size(250, 20);
            this.cmbGoodsName.TabIndex = 7;
            // 
            // cbmShop
            // 
            this.cbmShop.EditValue = "";
            this.cbmShop.Location = new System.Drawing.Point(83, 1);
            this.cbmShop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbmShop.Name = "cbmShop";
            this.cbmShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmShop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbmShop.Size = new System.Drawing.Size(293, 20);
            this.cbmShop.TabIndex = 219;
            // 
            // lblShopTip
            // 
            this.lblShopTip.AutoSize = true;
            this.lblShopTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShopTip.ForeColor = System.Drawing.Color.Red;
            this.lblShopTip.Location = new System.Drawing.Point(383, 6);
            this.lblShopTip.Name = "lbstors";
            this.lblShopTip.Size = new System.Drawing.Size(140, 17);
            this.lblShopTip.TabIndex = 218;
            this.lblShopTip.Text = "注意：请先选择发货店铺";
            this.lblShopTip.Visible = false;
            // 
            // btnSmartAddress
            // 
            this.btnSmartAddress.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton4.Image")));
            this.btnSmartAddress.Location = new System.Drawing.Point(784, 4);
            this.btnSmartAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSmartAddress.Name = "simpleButton4";
            this.btnSmartAddress.Size = new System.Drawing.Size(136, 30);
            this.btnSmartAddress.TabIndex = 216;
            this.btnSmartAddress.Text = "智能识别地址";
            this.btnSmartAddress.Click += new System.EventHandler(this.btnRecognitionAddress_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Location = new System.Drawing.Point(488, 452);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(122, 28);
            this.simpleButton2.TabIndex = 215;
            this.simpleButton2.Text = "关闭";
            this.simpleButton2.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveBill
            // 
            this.btnSaveBill.Location = new System.Drawing.Point(351, 452);
            this.btnSaveBill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveBill.Name = "btnSaveBill";
            this.btnSaveBill.Size = new System.Drawing.Size(104, 30);
            this.btnSaveBill.TabIndex = 212;
            this.btnSaveBill.Text = "保存";
            this.btnSaveBill.Click += new System.EventHandler(this.btnSaveBill_Click);
            // 
            // groupReceiveMan
            // 
            this.groupReceiveMan.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupReceiveMan.Appearance.Options.UseBackColor = true;
            this.groupReceiveMan.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupReceiveMan.AppearanceCaption.Options.UseFont = true;
            this.groupReceiveMan.Controls.Add(this.btnSelectReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.btnReceivePostcode);
            this.groupReceiveMan.Controls.Add(this.lblReceivePostcode);
            this.groupReceiveMan.Controls.Add(this.btnClearReceiveMan);
            this.groupReceiveMan.Controls.Add(this.txtReceiveCompany);
            this.groupReceiveMan.Controls.Add(this.lblReceiveCompany);
            this.groupReceiveMan.Controls.Add(this.dgvReceiveArea);
            this.groupReceiveMan.Controls.Add(this.txtReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.lblReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.lblReceiveArea);
            this.groupReceiveMan.Controls.Add(this.txtReceivePhone);
            this.groupReceiveMan.Controls.Add(this.lblReceivePhone);
            this.groupReceiveMan.Controls.Add(this.txtReceiveMan);
            this.groupReceiveMan.Controls.Add(this.lblReceiveMan);
            this.groupReceiveMan.Location = new System.Drawing.Point(478, 35);
            this.groupReceiveMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupReceiveMan.Name = "groupReceiveMan";
            this.groupReceiveMan.Size = new System.Drawing.Size(471, 229);
            this.groupReceiveMan.TabIndex = 211;
            this.groupReceiveMan.Text = "收件人信息";
            // 
            // btnSelectReceiveAddress
            // 
            this.btnSelectReceiveAddress.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton5.Image")));
            this.btnSelectReceiveAddress.Location = new System.Drawing.Point(177, 0);
            this.btnSelectReceiveAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelectReceiveAddress.Name = "simpleButton5";
            this.btnSelectReceiveAddress.Size = new System.Drawing.Size(98, 30);
            this.btnSelectReceiveAddress.TabIndex = 34;
            this.btnSelectReceiveAddress.Text = "选择地址信息";
            this.btnSelectReceiveAddress.Click += new System.EventHandler(this.btnSelectReceiveAddress_Click);
            // 
            // btnReceivePostcode
            // 
            this.btnReceivePostcode.Location = new System.Drawing.Point(75, 198);
            this.btnReceivePostcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReceivePostcode.Name = "btnReceivePostcode";
            this.btnReceivePostcode.Size = new System.Drawing.Size(371, 20);
            this.btnReceivePostcode.TabIndex = 19;
            // 
            // lblReceivePostcode
            // 
            this.lblReceivePostcode.Location = new System.Drawing.Point(10, 203);
            this.lblReceivePostcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReceivePostcode.Name = "labelControl6";
            this.lblReceivePostcode.Size = new System.Drawing.Size(52, 14);
            this.lblReceivePostcode.TabIndex = 11;
            this.lblReceivePostcode.Text = "邮政编码:";
            // 
            // btnClearReceiveMan
            // 
            this.btnClearReceiveMan.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnClearReceiveMan.Appearance.Options.UseForeColor = true;
            this.btnClearReceiveMan.Location = new System.Drawing.Point(343, 0);
            this.btnClearReceiveMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClearReceiveMan.Name = "btnClearReceiveMan";
            this.btnClearReceiveMan.Size = new System.Drawing.Size(98, 30);
            this.btnClearReceiveMan.TabIndex = 31;
            this.btnClearReceiveMan.Text = "清空收件人";
            this.btnClearReceiveMan.Click += new System.EventHandler(this.lblReceiveManClear_Click);
            // 
            // txtReceiveCompany
            // 
            this.txtReceiveCompany.Location = new System.Drawing.Point(75, 159);
            this.txtReceiveCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiveCompany.Name = "txtReceiveCompany";
            this.txtReceiveCompany.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtReceiveCompany.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiveCompany.Properties.Mask.BeepOnError = true;
            this.txtReceiveCompany.Properties.MaxLength = 50;
            this.txtReceiveCompany.Properties.NullValuePrompt = "请输入收件人公司";
            this.txtReceiveCompany.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceiveCompany.Size = new System.Drawing.Size(371, 20);
            this.txtReceiveCompany.TabIndex = 9;
            // 
            // lblReceiveCompany
            // 
            this.lblReceiveCompany.Location = new System.Drawing.Point(7, 163);
            this.lblReceiveCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReceiveCompany.Name = "labelControl2";
            this.lblReceiveCompany.Size = new System.Drawing.Size(52, 14);
            this.lblReceiveCompany.TabIndex = 8;
            this.lblReceiveCompany.Text = "收件单位:";
            // 
            // dgvReceiveArea
            // 
            this.dgvReceiveArea.Location = new System.Drawing.Point(75, 79);
            this.dgvReceiveArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvReceiveArea.Name = "dgvReceiveArea";
            this.dgvReceiveArea.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.dgvReceiveArea.Properties.Appearance.Options.UseBackColor = true;
            this.dgvReceiveArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dgvReceiveArea.Properties.MaxLength = 50;
            this.dgvReceiveArea.Properties.NullText = "";
            this.dgvReceiveArea.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.dgvReceiveArea.Properties.NullValuePromptShowForEmptyValue = true;
            this.dgvReceiveArea.Properties.View = this.gridViewReceiveArea;
            this.dgvReceiveArea.Size = new System.Drawing.Size(371, 20);
            this.dgvReceiveArea.TabIndex = 5;
            this.dgvReceiveArea.EditValueChanged += new System.EventHandler(this.dgvReceiveArea_EditValueChanged);
            this.dgvReceiveArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dgvReceiveArea_EditValueChanging);
            this.dgvReceiveArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvReceiveArea_KeyUp);
            // 
            // gridViewReceiveArea
            // 
            this.gridViewReceiveArea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReceiveFullName,
            this.colReceiveSimpleSpelling,
            this.colReceiveId});
            this.gridViewReceiveArea.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewReceiveArea.Name = "gridView6";
            this.gridViewReceiveArea.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewReceiveArea.OptionsView.ShowGroupPanel = false;
            // 
            // colReceiveFullName
            // 
            this.colReceiveFullName.Caption = "地区";
            this.colReceiveFullName.FieldName = "FullName";
            this.colReceiveFullName.Name = "colFullName";
            this.colReceiveFullName.Visible = true;
            this.colReceiveFullName.VisibleIndex = 0;
            this.colReceiveFullName.Width = 260;
            // 
            // colReceiveSimpleSpelling
            // 
            this.colReceiveSimpleSpelling.Caption = "";
            this.colReceiveSimpleSpelling.FieldName = "SimpleSpelling";
            this.colReceiveSimpleSpelling.Name = "colSimpleSpelling";
            this.colReceiveSimpleSpelling.Visible = true;
            this.colReceiveSimpleSpelling.VisibleIndex = 1;
            this.colReceiveSimpleSpelling.Width = 124;
            // 
            // colReceiveId
            // 
            this.colReceiveId.Caption = "";
            this.colReceiveId.FieldName = "Id";
            this.colReceiveId.Name = "colId";
            // 
            // txtReceiveAddress
            // 
            this.txtReceiveAddress.Location = new System.Drawing.Point(75, 123);
            this.txtReceiveAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiveAddress.Name = "txtReceiveAddress";
            this.txtReceiveAddress.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtReceiveAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiveAddress.Properties.MaxLength = 100;
            this.txtReceiveAddress.Properties.NullValuePrompt = "最少三个字符，最多五十个字符，不可以全英文、全数字";
            this.txtReceiveAddress.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceiveAddress.Size = new System.Drawing.Size(371, 20);
            this.txtReceiveAddress.TabIndex = 7;
            // 
            // lblReceiveAddress
            // 
            this.lblReceiveAddress.Location = new System.Drawing.Point(12, 123);
            this.lblReceiveAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReceiveAddress.Name = "lblReceiveAddress";
            this.lblReceiveAddress.Size = new System.Drawing.Size(52, 14);
            this.lblReceiveAddress.TabIndex = 6;
            this.lblReceiveAddress.Text = "街道地址:";
            // 
            // lblReceiveArea
            // 
            this.lblReceiveArea.Location = new System.Drawing.Point(12, 82);
            this.lblReceiveArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReceiveArea.Name = "lblReceiveArea";
            this.lblReceiveArea.Size = new System.Drawing.Size(52, 14);
            this.lblReceiveArea.TabIndex = 4;
            this.lblReceiveArea.Text = "收件区域:";
            // 
            // txtReceivePhone
            // 
            this.txtReceivePhone.Location = new System.Drawing.Point(306, 38);
            this.txtReceivePhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceivePhone.Name = "txtReceivePhone";
            this.txtReceivePhone.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtReceivePhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceivePhone.Properties.Mask.BeepOnError = true;
            this.txtReceivePhone.Properties.MaxLength = 50;
            this.txtReceivePhone.Properties.NullValuePrompt = "手机、座机";
            this.txtReceivePhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceivePhone.Size = new System.Drawing.Size(140, 20);
            this.txtReceivePhone.TabIndex = 3;
            // 
            // lblReceivePhone
            // 
            this.lblReceivePhone.Location = new System.Drawing.Point(243, 41);
            this.lblReceivePhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReceivePhone.Name = "lblReceivePhone";
            this.lblReceivePhone.Size = new System.Drawing.Size(52, 14);
            this.lblReceivePhone.TabIndex = 2;
            this.lblReceivePhone.Text = "收件电话:";
            // 
            // txtReceiveMan
            // 
            this.txtReceiveMan.Location = new System.Drawing.Point(75, 38);
            this.txtReceiveMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiveMan.Name = "txtReceiveMan";
            this.txtReceiveMan.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtReceiveMan.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiveMan.Properties.MaxLength = 50;
            this.txtReceiveMan.Properties.NullValuePrompt = "请输入收件人姓名";
            this.txtReceiveMan.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceiveMan.Size = new System.Drawing.Size(140, 20);
            this.txtReceiveMan.TabIndex = 1;
            // 
            // lblReceiveMan
            // 
            this.lblReceiveMan.Location = new System.Drawing.Point(24, 41);
            this.lblReceiveMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReceiveMan.Name = "lblReceiveMan";
            this.lblReceiveMan.Size = new System.Drawing.Size(40, 14);
            this.lblReceiveMan.TabIndex = 0;
            this.lblReceiveMan.Text = "收件人:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.Location = new System.Drawing.Point(373, 0);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(98, 30);
            this.simpleButton1.TabIndex = 34;
            this.simpleButton1.Text = "清空发件人";
            this.simpleButton1.Click += new System.EventHandler(this.lblSendManClear_Click);
            // 
            // btnSendPostcode
            // 
            this.btnSendPostcode.Location = new System.Drawing.Point(75, 194);
            this.btnSendPostcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSendPostcode.Name = "btnSendPostcode";
            this.btnSendPostcode.Size = new System.Drawing.Size(371, 20);
            this.btnSendPostcode.TabIndex = 18;
            // 
            // lblSendPostcode
            // 
            this.lblSendPostcode.Location = new System.Drawing.Point(10, 203);
            this.lblSendPostcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSendPostcode.Name = "labelControl5";
            this.lblSendPostcode.Size = new System.Drawing.Size(52, 14);
            this.lblSendPostcode.TabIndex = 10;
            this.lblSendPostcode.Text = "邮政编码:";
            // 
            // txtSendCompany
            // 
            this.txtSendCompany.Location = new System.Drawing.Point(75, 159);
            this.txtSendCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSendCompany.Name = "txtSendCompany";
            this.txtSendCompany.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtSendCompany.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendCompany.Properties.Mask.BeepOnError = true;
            this.txtSendCompany.Properties.MaxLength = 50;
            this.txtSendCompany.Properties.NullValuePrompt = "请输入寄件人公司";
            this.txtSendCompany.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendCompany.Size = new System.Drawing.Size(371, 20);
            this.txtSendCompany.TabIndex = 9;
            // 
            // lblSendCompany
            // 
            this.lblSendCompany.Location = new System.Drawing.Point(10, 163);
            this.lblSendCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSendCompany.Name = "labelControl1";
            this.lblSendCompany.Size = new System.Drawing.Size(52, 14);
            this.lblSendCompany.TabIndex = 8;
            this.lblSendCompany.Text = "寄件单位:";
            // 
            // dgvSendArea
            // 
            this.dgvSendArea.Location = new System.Drawing.Point(75, 81);
            this.dgvSendArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSendArea.Name = "dgvSendArea";
            this.dgvSendArea.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.dgvSendArea.Properties.Appearance.Options.UseBackColor = true;
            this.dgvSendArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dgvSendArea.Properties.MaxLength = 50;
            this.dgvSendArea.Properties.NullText = "";
            this.dgvSendArea.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.dgvSendArea.Properties.NullValuePromptShowForEmptyValue = true;
            this.dgvSendArea.Properties.View = this.gridViewSendArea;
            this.dgvSendArea.Size = new System.Drawing.Size(371, 20);
            this.dgvSendArea.TabIndex = 5;
            this.dgvSendArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dgvSendArea_EditValueChanging);
            this.dgvSendArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSendArea_KeyUp);
            // 
            // gridViewSendArea
            // 
            this.gridViewSendArea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSendFullName,
            this.colSendSimpleSpelling,
            this.colSendId});
            this.gridViewSendArea.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewSendArea.Name = "gridLookUpEdit1View";
            this.gridViewSendArea.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSendArea.OptionsView.ShowGroupPanel = false;
            // 
            // colSendFullName
            // 
            this.colSendFullName.Caption = "";
            this.colSendFullName.FieldName = "FullName";
            this.colSendFullName.Name = "dbFullName";
            this.colSendFullName.Visible = true;
            this.colSendFullName.VisibleIndex = 0;
            this.colSendFullName.Width = 260;
            // 
            // colSendSimpleSpelling
            // 
            this.colSendSimpleSpelling.Caption = "地区";
            this.colSendSimpleSpelling.FieldName = "SimpleSpelling";
            this.colSendSimpleSpelling.Name = "dbSimpleSpelling";
            this.colSendSimpleSpelling.Visible = true;
            this.colSendSimpleSpelling.VisibleIndex = 1;
            this.colSendSimpleSpelling.Width = 124;
            // 
            // colSendId
            // 
            this.colSendId.Caption = "";
            this.colSendId.FieldName = "Id";
            this.colSendId.Name = "dbId";
            // 
            // groupSendMan
            // 
            this.groupSendMan.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupSendMan.Appearance.Options.UseBackColor = true;
            this.groupSendMan.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupSendMan.AppearanceCaption.Options.UseFont = true;
            this.groupSendMan.Controls.Add(this.btnSelectSendAddress);
            this.groupSendMan.Controls.Add(this.simpleButton1);
            this.groupSendMan.Controls.Add(this.btnSendPostcode);
            this.groupSendMan.Controls.Add(this.lblSendPostcode);
            this.groupSendMan.Controls.Add(this.txtSendCompany);
            this.groupSendMan.Controls.Add(this.lblSendCompany);
            this.groupSendMan.Controls.Add(this.dgvSendArea);
            this.groupSendMan.Controls.Add(this.lblSendAddress);
            this.groupSendMan.Controls.Add(this.lblSendArea);
            this.groupSendMan.Controls.Add(this.txtSendPhone);
            this.groupSendMan.Controls.Add(this.lblSendPhone);
            this.groupSendMan.Controls.Add(this.txtSendMan);
            this.groupSendMan.Controls.Add(this.lblSendMan);
            this.groupSendMan.Controls.Add(this.txtSendAddress);
            this.groupSendMan.Location = new System.Drawing.Point(0, 35);
            this.groupSendMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupSendMan.Name = "groupSendMan";
            this.groupSendMan.Size = new System.Drawing.Size(471, 229);
            this.groupSendMan.TabIndex = 210;
            this.groupSendMan.Text = "寄件人信息";
            // 
            // btnSelectSendAddress
            // 
            this.btnSelectSendAddress.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton3.Image")));
            this.btnSelectSendAddress.Location = new System.Drawing.Point(243, 0);
            this.btnSelectSendAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelectSendAddress.Name = "simpleButton3";
            this.btnSelectSendAddress.Size = new System.Drawing.Size(98, 30);
            this.btnSelectSendAddress.TabIndex = 34;
            this.btnSelectSendAddress.Text = "选择地址信息";
            this.btnSelectSendAddress.Click += new System.EventHandler(this.btnSelectSendAddress_Click);
            // 
            // FrmNewOnLineOrderPrintTouristEditData
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 489);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.groupOther);
            this.Controls.Add(this.cbmShop);
            this.Controls.Add(this.lblShopTip);
            this.Controls.Add(this.btnSmartAddress);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.btnSaveBill);
            this.Controls.Add(this.groupReceiveMan);
            this.Controls.Add(this.groupSendMan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FrmNewOnLineOrderPrintTouristEditData";
            this.Text = "散客订单编辑";
            this.Load += new System.EventHandler(this.FrmNewOnLineOrderPrintTouristEditData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).EndInit();
            this.groupOther.ResumeLayout(false);
            this.groupOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReceiveMan)).EndInit();
            this.groupReceiveMan.ResumeLayout(false);
            this.groupReceiveMan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReceivePostcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiveArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReceiveArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendPostcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSendArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSendMan)).EndInit();
            this.groupSendMan.ResumeLayout(false);
            this.groupSendMan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
