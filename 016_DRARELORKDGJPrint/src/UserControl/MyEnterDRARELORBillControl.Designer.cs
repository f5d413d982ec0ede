namespace DRARELOR.KDGJPrint.UserControl
{
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupReceiveMan = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnReceivePostcode = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnClearReceiveMan = new DevExpress.XtraEditors.SimpleButton();
            this.txtReceiveCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dgvReceiveArea = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSimpleSpelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtReceiveAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblReceiveAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveArea = new DevExpress.XtraEditors.LabelControl();
            this.txtReceivePhone = new DevExpress.XtraEditors.TextEdit();
            this.lblReceivePhone = new DevExpress.XtraEditors.LabelControl();
            this.txtReceiveMan = new DevExpress.XtraEditors.TextEdit();
            this.lblReceiveMan = new DevExpress.XtraEditors.LabelControl();
            this.groupSendMan = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendPostcode = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtSendCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dgvSendArea = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dbFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dbSimpleSpelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dbId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblSendAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblSendArea = new DevExpress.XtraEditors.LabelControl();
            this.txtSendPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblSendPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtSendMan = new DevExpress.XtraEditors.TextEdit();
            this.lblSendMan = new DevExpress.XtraEditors.LabelControl();
            this.txtSendAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveBill = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.lbstors = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbmShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnClearBillCodeAndOrderNumber = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblToPayMent = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtToPayMent = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblGoodsType = new DevExpress.XtraEditors.LabelControl();
            this.cmbGoodsName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupReceiveMan)).BeginInit();
            this.groupReceiveMan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReceivePostcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiveArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSendMan)).BeginInit();
            this.groupSendMan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendPostcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToPayMent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupReceiveMan
            // 
            this.groupReceiveMan.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupReceiveMan.Appearance.Options.UseBackColor = true;
            this.groupReceiveMan.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupReceiveMan.AppearanceCaption.Options.UseFont = true;
            this.groupReceiveMan.Controls.Add(this.simpleButton5);
            this.groupReceiveMan.Controls.Add(this.btnReceivePostcode);
            this.groupReceiveMan.Controls.Add(this.labelControl6);
            this.groupReceiveMan.Controls.Add(this.btnClearReceiveMan);
            this.groupReceiveMan.Controls.Add(this.txtReceiveCompany);
            this.groupReceiveMan.Controls.Add(this.labelControl2);
            this.groupReceiveMan.Controls.Add(this.dgvReceiveArea);
            this.groupReceiveMan.Controls.Add(this.txtReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.lblReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.lblReceiveArea);
            this.groupReceiveMan.Controls.Add(this.txtReceivePhone);
            this.groupReceiveMan.Controls.Add(this.lblReceivePhone);
            this.groupReceiveMan.Controls.Add(this.txtReceiveMan);
            this.groupReceiveMan.Controls.Add(this.lblReceiveMan);
            this.groupReceiveMan.Location = new System.Drawing.Point(416, 31);
            this.groupReceiveMan.Name = "groupReceiveMan";
            this.groupReceiveMan.Size = new System.Drawing.Size(404, 162);
            this.groupReceiveMan.TabIndex = 5;
            this.groupReceiveMan.Text = "收件人信息";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(169, 0);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(123, 21);
            this.simpleButton5.TabIndex = 34;
            this.simpleButton5.Text = "选择地址簿信息";
            this.simpleButton5.Click += new System.EventHandler(this.ReceiveAddress_Click);
            // 
            // btnReceivePostcode
            // 
            this.btnReceivePostcode.Location = new System.Drawing.Point(64, 140);
            this.btnReceivePostcode.Name = "btnReceivePostcode";
            this.btnReceivePostcode.Size = new System.Drawing.Size(318, 20);
            this.btnReceivePostcode.TabIndex = 19;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 143);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "邮政编码:";
            // 
            // btnClearReceiveMan
            // 
            this.btnClearReceiveMan.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnClearReceiveMan.Appearance.Options.UseForeColor = true;
            this.btnClearReceiveMan.Location = new System.Drawing.Point(298, 0);
            this.btnClearReceiveMan.Name = "btnClearReceiveMan";
            this.btnClearReceiveMan.Size = new System.Drawing.Size(84, 21);
            this.btnClearReceiveMan.TabIndex = 31;
            this.btnClearReceiveMan.Text = "清空收件人";
            this.btnClearReceiveMan.Click += new System.EventHandler(this.btnClearReceiveMan_Click);
            // 
            // txtReceiveCompany
            // 
            this.txtReceiveCompany.Location = new System.Drawing.Point(64, 112);
            this.txtReceiveCompany.Name = "txtReceiveCompany";
            this.txtReceiveCompany.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtReceiveCompany.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiveCompany.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReceiveCompany.Properties.MaxLength = 50;
            this.txtReceiveCompany.Properties.NullValuePrompt = "请输入收件人公司";
            this.txtReceiveCompany.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceiveCompany.Size = new System.Drawing.Size(318, 20);
            this.txtReceiveCompany.TabIndex = 9;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 115);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "收件单位:";
            // 
            // dgvReceiveArea
            // 
            this.dgvReceiveArea.Location = new System.Drawing.Point(64, 56);
            this.dgvReceiveArea.Name = "dgvReceiveArea";
            this.dgvReceiveArea.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.dgvReceiveArea.Properties.Appearance.Options.UseBackColor = true;
            this.dgvReceiveArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dgvReceiveArea.Properties.MaxLength = 50;
            this.dgvReceiveArea.Properties.NullText = "";
            this.dgvReceiveArea.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.dgvReceiveArea.Properties.NullValuePromptShowForEmptyValue = true;
            this.dgvReceiveArea.Properties.View = this.gridView6;
            this.dgvReceiveArea.Size = new System.Drawing.Size(318, 20);
            this.dgvReceiveArea.TabIndex = 5;
            this.dgvReceiveArea.EditValueChanged += new System.EventHandler(this.dgvReceiveArea_EditValueChanged);
            this.dgvReceiveArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dgvReceiveArea_EditValueChanging);
            this.dgvReceiveArea.TextChanged += new System.EventHandler(this.dgvReceiveArea_TextChanged);
            this.dgvReceiveArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvReceiveArea_KeyDown);
            this.dgvReceiveArea.Leave += new System.EventHandler(this.ShowReceiveAreaTip);
            // 
            // gridView6
            // 
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colSimpleSpelling,
            this.colId});
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // colFullName
            // 
            this.colFullName.Caption = "区域名称";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 260;
            // 
            // colSimpleSpelling
            // 
            this.colSimpleSpelling.Caption = "区县简拼";
            this.colSimpleSpelling.FieldName = "SimpleSpelling";
            this.colSimpleSpelling.Name = "colSimpleSpelling";
            this.colSimpleSpelling.Visible = true;
            this.colSimpleSpelling.VisibleIndex = 1;
            this.colSimpleSpelling.Width = 124;
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // txtReceiveAddress
            // 
            this.txtReceiveAddress.Location = new System.Drawing.Point(64, 84);
            this.txtReceiveAddress.Name = "txtReceiveAddress";
            this.txtReceiveAddress.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtReceiveAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiveAddress.Properties.MaxLength = 100;
            this.txtReceiveAddress.Properties.NullValuePrompt = "最少三个字符，最多五十个字符，不可以全英文、全数字";
            this.txtReceiveAddress.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceiveAddress.Size = new System.Drawing.Size(318, 20);
            this.txtReceiveAddress.TabIndex = 7;
            this.txtReceiveAddress.Leave += new System.EventHandler(this.txtReceiveAddress_Leave);
            // 
            // lblReceiveAddress
            // 
            this.lblReceiveAddress.Location = new System.Drawing.Point(9, 87);
            this.lblReceiveAddress.Name = "lblReceiveAddress";
            this.lblReceiveAddress.Size = new System.Drawing.Size(52, 14);
            this.lblReceiveAddress.TabIndex = 6;
            this.lblReceiveAddress.Text = "街道地址:";
            // 
            // lblReceiveArea
            // 
            this.lblReceiveArea.Location = new System.Drawing.Point(9, 59);
            this.lblReceiveArea.Name = "lblReceiveArea";
            this.lblReceiveArea.Size = new System.Drawing.Size(52, 14);
            this.lblReceiveArea.TabIndex = 4;
            this.lblReceiveArea.Text = "收件区域:";
            // 
            // txtReceivePhone
            // 
            this.txtReceivePhone.Location = new System.Drawing.Point(262, 27);
            this.txtReceivePhone.Name = "txtReceivePhone";
            this.txtReceivePhone.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtReceivePhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceivePhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReceivePhone.Properties.MaxLength = 50;
            this.txtReceivePhone.Properties.NullValuePrompt = "手机、座机";
            this.txtReceivePhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceivePhone.Size = new System.Drawing.Size(120, 20);
            this.txtReceivePhone.TabIndex = 3;
            // 
            // lblReceivePhone
            // 
            this.lblReceivePhone.Location = new System.Drawing.Point(208, 29);
            this.lblReceivePhone.Name = "lblReceivePhone";
            this.lblReceivePhone.Size = new System.Drawing.Size(52, 14);
            this.lblReceivePhone.TabIndex = 2;
            this.lblReceivePhone.Text = "收件电话:";
            // 
            // txtReceiveMan
            // 
            this.txtReceiveMan.Location = new System.Drawing.Point(64, 27);
            this.txtReceiveMan.Name = "txtReceiveMan";
            this.txtReceiveMan.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtReceiveMan.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiveMan.Properties.MaxLength = 50;
            this.txtReceiveMan.Properties.NullValuePrompt = "请输入收件人姓名";
            this.txtReceiveMan.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtReceiveMan.Size = new System.Drawing.Size(120, 20);
            this.txtReceiveMan.TabIndex = 1;
            // 
            // lblReceiveMan
            // 
            this.lblReceiveMan.Location = new System.Drawing.Point(21, 29);
            this.lblReceiveMan.Name = "lblReceiveMan";
            this.lblReceiveMan.Size = new System.Drawing.Size(40, 14);
            this.lblReceiveMan.TabIndex = 0;
            this.lblReceiveMan.Text = "收件人:";
            // 
            // groupSendMan
            // 
            this.groupSendMan.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupSendMan.Appearance.Options.UseBackColor = true;
            this.groupSendMan.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupSendMan.AppearanceCaption.Options.UseFont = true;
            this.groupSendMan.Controls.Add(this.simpleButton3);
            this.groupSendMan.Controls.Add(this.simpleButton1);
            this.groupSendMan.Controls.Add(this.btnSendPostcode);
            this.groupSendMan.Controls.Add(this.labelControl5);
            this.groupSendMan.Controls.Add(this.txtSendCompany);
            this.groupSendMan.Controls.Add(this.labelControl1);
            this.groupSendMan.Controls.Add(this.dgvSendArea);
            this.groupSendMan.Controls.Add(this.lblSendAddress);
            this.groupSendMan.Controls.Add(this.lblSendArea);
            this.groupSendMan.Controls.Add(this.txtSendPhone);
            this.groupSendMan.Controls.Add(this.lblSendPhone);
            this.groupSendMan.Controls.Add(this.txtSendMan);
            this.groupSendMan.Controls.Add(this.lblSendMan);
            this.groupSendMan.Controls.Add(this.txtSendAddress);
            this.groupSendMan.Location = new System.Drawing.Point(6, 31);
            this.groupSendMan.Name = "groupSendMan";
            this.groupSendMan.Size = new System.Drawing.Size(404, 162);
            this.groupSendMan.TabIndex = 4;
            this.groupSendMan.Text = "寄件人信息";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(169, 0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(123, 21);
            this.simpleButton3.TabIndex = 34;
            this.simpleButton3.Text = "选择地址簿信息";
            this.simpleButton3.Click += new System.EventHandler(this.SendAddress_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.Location = new System.Drawing.Point(298, 0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(84, 21);
            this.simpleButton1.TabIndex = 34;
            this.simpleButton1.Text = "清空发件人";
            this.simpleButton1.Click += new System.EventHandler(this.BtnClearSend_Click);
            // 
            // btnSendPostcode
            // 
            this.btnSendPostcode.Location = new System.Drawing.Point(64, 142);
            this.btnSendPostcode.Name = "btnSendPostcode";
            this.btnSendPostcode.Size = new System.Drawing.Size(318, 20);
            this.btnSendPostcode.TabIndex = 18;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 143);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "邮政编码:";
            // 
            // txtSendCompany
            // 
            this.txtSendCompany.Location = new System.Drawing.Point(64, 112);
            this.txtSendCompany.Name = "txtSendCompany";
            this.txtSendCompany.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtSendCompany.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendCompany.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSendCompany.Properties.MaxLength = 50;
            this.txtSendCompany.Properties.NullValuePrompt = "请输入寄件人公司";
            this.txtSendCompany.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendCompany.Size = new System.Drawing.Size(318, 20);
            this.txtSendCompany.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 115);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "寄件单位:";
            // 
            // dgvSendArea
            // 
            this.dgvSendArea.Location = new System.Drawing.Point(64, 56);
            this.dgvSendArea.Name = "dgvSendArea";
            this.dgvSendArea.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.dgvSendArea.Properties.Appearance.Options.UseBackColor = true;
            this.dgvSendArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dgvSendArea.Properties.MaxLength = 50;
            this.dgvSendArea.Properties.NullText = "";
            this.dgvSendArea.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.dgvSendArea.Properties.NullValuePromptShowForEmptyValue = true;
            this.dgvSendArea.Properties.View = this.gridLookUpEdit1View;
            this.dgvSendArea.Size = new System.Drawing.Size(318, 20);
            this.dgvSendArea.TabIndex = 5;
            this.dgvSendArea.EditValueChanged += new System.EventHandler(this.dgvSendArea_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dbFullName,
            this.dbSimpleSpelling,
            this.dbId});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // dbFullName
            // 
            this.dbFullName.Caption = "区域名称";
            this.dbFullName.FieldName = "FullName";
            this.dbFullName.Name = "dbFullName";
            this.dbFullName.Visible = true;
            this.dbFullName.VisibleIndex = 0;
            this.dbFullName.Width = 260;
            // 
            // dbSimpleSpelling
            // 
            this.dbSimpleSpelling.Caption = "区县简拼";
            this.dbSimpleSpelling.FieldName = "SimpleSpelling";
            this.dbSimpleSpelling.Name = "dbSimpleSpelling";
            this.dbSimpleSpelling.Visible = true;
            this.dbSimpleSpelling.VisibleIndex = 1;
            this.dbSimpleSpelling.Width = 124;
            // 
            // dbId
            // 
            this.dbId.Caption = "Id";
            this.dbId.FieldName = "Id";
            this.dbId.Name = "dbId";
            // 
            // lblSendAddress
            // 
            this.lblSendAddress.Location = new System.Drawing.Point(10, 87);
            this.lblSendAddress.Name = "lblSendAddress";
            this.lblSendAddress.Size = new System.Drawing.Size(52, 14);
            this.lblSendAddress.TabIndex = 6;
            this.lblSendAddress.Text = "街道地址:";
            // 
            // lblSendArea
            // 
            this.lblSendArea.Location = new System.Drawing.Point(10, 59);
            this.lblSendArea.Name = "lblSendArea";
            this.lblSendArea.Size = new System.Drawing.Size(52, 14);
            this.lblSendArea.TabIndex = 4;
            this.lblSendArea.Text = "寄件区域:";
            // 
            // txtSendPhone
            // 
            this.txtSendPhone.Location = new System.Drawing.Point(262, 27);
            this.txtSendPhone.Name = "txtSendPhone";
            this.txtSendPhone.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtSendPhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSendPhone.Properties.MaxLength = 50;
            this.txtSendPhone.Properties.NullValuePrompt = "手机、座机";
            this.txtSendPhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendPhone.Size = new System.Drawing.Size(120, 20);
            this.txtSendPhone.TabIndex = 3;
            // 
            // lblSendPhone
            // 
            this.lblSendPhone.Location = new System.Drawing.Point(208, 29);
            this.lblSendPhone.Name = "lblSendPhone";
            this.lblSendPhone.Size = new System.Drawing.Size(52, 14);
            this.lblSendPhone.TabIndex = 2;
            this.lblSendPhone.Text = "寄件电话:";
            // 
            // txtSendMan
            // 
            this.txtSendMan.Location = new System.Drawing.Point(64, 27);
            this.txtSendMan.Name = "txtSendMan";
            this.txtSendMan.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtSendMan.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendMan.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSendMan.Properties.MaxLength = 50;
            this.txtSendMan.Properties.NullValuePrompt = "请输入寄件人姓名";
            this.txtSendMan.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendMan.Size = new System.Drawing.Size(120, 20);
            this.txtSendMan.TabIndex = 1;
            // 
            // lblSendMan
            // 
            this.lblSendMan.Location = new System.Drawing.Point(21, 29);
            this.lblSendMan.Name = "lblSendMan";
            this.lblSendMan.Size = new System.Drawing.Size(40, 14);
            this.lblSendMan.TabIndex = 0;
            this.lblSendMan.Text = "寄件人:";
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.Location = new System.Drawing.Point(64, 84);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.txtSendAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtSendAddress.Properties.MaxLength = 100;
            this.txtSendAddress.Properties.NullValuePrompt = "最少三个字符，最多五十个字符，不可以全英文、全数字";
            this.txtSendAddress.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtSendAddress.Size = new System.Drawing.Size(318, 20);
            this.txtSendAddress.TabIndex = 7;
            this.txtSendAddress.Leave += new System.EventHandler(this.txtSendBelongTo_EditValueChanged);
            // 
            // btnSaveBill
            // 
            this.btnSaveBill.Location = new System.Drawing.Point(129, 335);
            this.btnSaveBill.Name = "btnSaveBill";
            this.btnSaveBill.Size = new System.Drawing.Size(89, 33);
            this.btnSaveBill.TabIndex = 28;
            this.btnSaveBill.Text = "保存";
            this.btnSaveBill.Click += new System.EventHandler(this.btnSaveBill_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Location = new System.Drawing.Point(437, 335);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(105, 33);
            this.simpleButton2.TabIndex = 33;
            this.simpleButton2.Text = "重置";
            this.simpleButton2.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(703, 4);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(117, 21);
            this.simpleButton4.TabIndex = 35;
            this.simpleButton4.Text = "智能识别地址";
            this.simpleButton4.Click += new System.EventHandler(this.btnReceiveArea_Click);
            // 
            // lbstors
            // 
            this.lbstors.AutoSize = true;
            this.lbstors.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbstors.ForeColor = System.Drawing.Color.Red;
            this.lbstors.Location = new System.Drawing.Point(334, 10);
            this.lbstors.Name = "lbstors";
            this.lbstors.Size = new System.Drawing.Size(140, 17);
            this.lbstors.TabIndex = 208;
            this.lbstors.Text = "注意：请先选择发货店铺";
            this.lbstors.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 206;
            this.label2.Text = "选择店铺：";
            // 
            // cbmShop
            // 
            this.cbmShop.EditValue = "";
            this.cbmShop.Location = new System.Drawing.Point(77, 7);
            this.cbmShop.Name = "cbmShop";
            this.cbmShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmShop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmShop.Size = new System.Drawing.Size(251, 20);
            this.cbmShop.TabIndex = 209;
            // 
            // btnClearBillCodeAndOrderNumber
            // 
            this.btnClearBillCodeAndOrderNumber.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnClearBillCodeAndOrderNumber.Appearance.Options.UseForeColor = true;
            this.btnClearBillCodeAndOrderNumber.Location = new System.Drawing.Point(708, 33);
            this.btnClearBillCodeAndOrderNumber.Name = "btnClearBillCodeAndOrderNumber";
            this.btnClearBillCodeAndOrderNumber.Size = new System.Drawing.Size(84, 20);
            this.btnClearBillCodeAndOrderNumber.TabIndex = 32;
            this.btnClearBillCodeAndOrderNumber.Text = "清空其他";
            this.btnClearBillCodeAndOrderNumber.Click += new System.EventHandler(this.btnClearOther_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblToPayMent);
            this.groupControl1.Controls.Add(this.lblRemark);
            this.groupControl1.Controls.Add(this.txtTotalNumber);
            this.groupControl1.Controls.Add(this.txtToPayMent);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.txtRemark);
            this.groupControl1.Controls.Add(this.lblGoodsType);
            this.groupControl1.Controls.Add(this.cmbGoodsName);
            this.groupControl1.Controls.Add(this.btnClearBillCodeAndOrderNumber);
            this.groupControl1.Location = new System.Drawing.Point(6, 194);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(814, 136);
            this.groupControl1.TabIndex = 33;
            this.groupControl1.Text = "其他";
            // 
            // lblToPayMent
            // 
            this.lblToPayMent.Location = new System.Drawing.Point(545, 36);
            this.lblToPayMent.Name = "lblToPayMent";
            this.lblToPayMent.Size = new System.Drawing.Size(28, 14);
            this.lblToPayMent.TabIndex = 51;
            this.lblToPayMent.Text = "金额:";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(10, 68);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(28, 14);
            this.lblRemark.TabIndex = 52;
            this.lblRemark.Text = "备注:";
            // 
            // txtTotalNumber
            // 
            this.txtTotalNumber.EditValue = "";
            this.txtTotalNumber.Location = new System.Drawing.Point(431, 33);
            this.txtTotalNumber.Name = "txtTotalNumber";
            this.txtTotalNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTotalNumber.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
            this.txtTotalNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalNumber.Properties.MaxLength = 6;
            this.txtTotalNumber.Size = new System.Drawing.Size(96, 20);
            this.txtTotalNumber.TabIndex = 47;
            this.txtTotalNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox8_KeyPress);
            // 
            // txtToPayMent
            // 
            this.txtToPayMent.EditValue = "";
            this.txtToPayMent.Location = new System.Drawing.Point(579, 33);
            this.txtToPayMent.Name = "txtToPayMent";
            this.txtToPayMent.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtToPayMent.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
            this.txtToPayMent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtToPayMent.Properties.MaxLength = 6;
            this.txtToPayMent.Size = new System.Drawing.Size(96, 20);
            this.txtToPayMent.TabIndex = 44;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(397, 36);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(28, 14);
            this.labelControl7.TabIndex = 46;
            this.labelControl7.Text = "数量:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(44, 65);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(748, 62);
            this.txtRemark.TabIndex = 45;
            // 
            // lblGoodsType
            // 
            this.lblGoodsType.Location = new System.Drawing.Point(10, 36);
            this.lblGoodsType.Name = "lblGoodsType";
            this.lblGoodsType.Size = new System.Drawing.Size(28, 14);
            this.lblGoodsType.TabIndex = 42;
            this.lblGoodsType.Text = "品名:";
            // 
            // cmbGoodsName
            // 
            this.cmbGoodsName.EditValue = "物品";
            this.cmbGoodsName.Location = new System.Drawing.Point(44, 33);
            this.cmbGoodsName.Name = "cmbGoodsName";
            this.cmbGoodsName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmbGoodsName.Properties.Appearance.Options.UseBackColor = true;
            this.cmbGoodsName.Properties.MaxLength = 50;
            this.cmbGoodsName.Size = new System.Drawing.Size(268, 20);
            this.cmbGoodsName.TabIndex = 43;
            // 
            // simpleButton6
            // 
            this.simpleButton6.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.simpleButton6.Appearance.Options.UseForeColor = true;
            this.simpleButton6.Location = new System.Drawing.Point(597, 335);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(105, 33);
            this.simpleButton6.TabIndex = 33;
            this.simpleButton6.Text = "保存并打印";
            this.simpleButton6.Click += new System.EventHandler(this.Print_Click);
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(284, 335);
            this.simpleButton7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(104, 33);
            this.simpleButton7.TabIndex = 210;
            this.simpleButton7.Text = "保存并关闭";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // MyEnterDRARELORBillControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.cbmShop);
            this.Controls.Add(this.lbstors);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnSaveBill);
            this.Controls.Add(this.groupReceiveMan);
            this.Controls.Add(this.groupSendMan);
            this.Name = "MyEnterDRARELORBillControl";
            this.Size = new System.Drawing.Size(829, 373);
            this.Load += new System.EventHandler(this.MyEnterDRARELORBillControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupReceiveMan)).EndInit();
            this.groupReceiveMan.ResumeLayout(false);
            this.groupReceiveMan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReceivePostcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiveArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSendMan)).EndInit();
            this.groupSendMan.ResumeLayout(false);
            this.groupSendMan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendPostcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToPayMent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colSimpleSpelling;
        private DevExpress.XtraGrid.Columns.GridColumn dbFullName;
        private DevExpress.XtraGrid.Columns.GridColumn dbSimpleSpelling;
        private DevExpress.XtraGrid.Columns.GridColumn dbId;
        #region Title
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.TextEdit txtReceiveCompany;
        private DevExpress.XtraEditors.LabelControl lblSendPhone;
        public DevExpress.XtraEditors.TextEdit txtSendPhone;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        public DevExpress.XtraEditors.ButtonEdit btnReceivePostcode;
        private System.Windows.Forms.Label lbstors;
        private DevExpress.XtraEditors.LabelControl lblSendMan;
        public DevExpress.XtraEditors.TextEdit txtReceiveMan;
        public DevExpress.XtraEditors.TextEdit txtReceivePhone;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        public DevExpress.XtraEditors.TextEdit txtSendAddress;
        public DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl lblToPayMent;
        public DevExpress.XtraEditors.TextEdit txtToPayMent;
        public DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl lblReceiveMan;
        private DevExpress.XtraEditors.LabelControl lblReceivePhone;
        public DevExpress.XtraEditors.LabelControl lblSendAddress;
        public DevExpress.XtraEditors.LabelControl lblReceiveAddress;
        public DevExpress.XtraEditors.GridLookUpEdit dgvReceiveArea;
        public DevExpress.XtraEditors.SimpleButton simpleButton6;
        public DevExpress.XtraEditors.ComboBoxEdit cmbGoodsName;
        public DevExpress.XtraEditors.TextEdit txtTotalNumber;
        public DevExpress.XtraEditors.SimpleButton btnSaveBill;
        public DevExpress.XtraEditors.GridLookUpEdit dgvSendArea;
        public DevExpress.XtraEditors.LabelControl lblSendArea;
        public DevExpress.XtraEditors.ButtonEdit btnSendPostcode;
        public DevExpress.XtraEditors.LabelControl lblReceiveArea;
        public DevExpress.XtraEditors.TextEdit txtSendCompany;
        public DevExpress.XtraEditors.TextEdit txtReceiveAddress;
        public DevExpress.XtraEditors.ComboBoxEdit cbmShop;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblGoodsType;
        public DevExpress.XtraEditors.TextEdit txtSendMan;
        public DevExpress.XtraEditors.SimpleButton btnClearReceiveMan;
        public DevExpress.XtraEditors.SimpleButton simpleButton7;
        public DevExpress.XtraEditors.GroupControl groupSendMan;
        public DevExpress.XtraEditors.GroupControl groupReceiveMan;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.Label label2;
        public DevExpress.XtraEditors.SimpleButton simpleButton2;
        public DevExpress.XtraEditors.SimpleButton btnClearBillCodeAndOrderNumber;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        public DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        #endregion
    }
}
