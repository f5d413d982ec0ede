using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraGrid.Columns;
using DotNet.Model;
using DotNet.Business;
using DevExpress.XtraEditors.DXErrorProvider;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using System.Web;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using DevExpress.XtraWizard.Views;
using DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine;



namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
  /// <summary>
  /// 开单-待打印单子编辑
  /// </summary>
  public partial class FrmNewOnLineOrderPrintEditData : BaseForm
  {

    public class ErrorMsg
    {
      public string ErrorMessage { get; set; }
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewOnLineOrderPrintEditData));
      this.SBColse = new DevExpress.XtraEditors.SimpleButton();
      this.btnSaveBill = new DevExpress.XtraEditors.SimpleButton();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.btnClearBillCodeAndOrderNumber = new DevExpress.XtraEditors.SimpleButton();
      this.radioButton2 = new System.Windows.Forms.RadioButton();
      this.radioButton1 = new System.Windows.Forms.RadioButton();
      this.txtTotalNumber = new DevExpress.XtraEditors.TextEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.txtMoney = new DevExpress.XtraEditors.TextEdit();
      this.lblGoodsType = new DevExpress.XtraEditors.LabelControl();
      this.lblToPayMent = new DevExpress.XtraEditors.LabelControl();
      this.lblRemark = new DevExpress.XtraEditors.LabelControl();
      this.cmbGoodsName = new DevExpress.XtraEditors.ComboBoxEdit();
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
      this.lbstors = new System.Windows.Forms.Label();
      this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMoney.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupReceiveMan)).BeginInit();
      this.groupReceiveMan.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.btnReceivePostcode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReceiveCompany.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvReceiveArea.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReceivePhone.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // SBColse
      // 
      this.SBColse.Location = new System.Drawing.Point(257, 466);
      this.SBColse.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.SBColse.Name = "SBColse";
      this.SBColse.Size = new System.Drawing.Size(121, 31);
      this.SBColse.TabIndex = 217;
      this.SBColse.Text = "关闭";
      this.SBColse.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnSaveBill
      // 
      this.btnSaveBill.Location = new System.Drawing.Point(102, 465);
      this.btnSaveBill.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.btnSaveBill.Name = "btnSaveBill";
      this.btnSaveBill.Size = new System.Drawing.Size(121, 32);
      this.btnSaveBill.TabIndex = 218;
      this.btnSaveBill.Text = "保存";
      this.btnSaveBill.Click += new System.EventHandler(this.btnSaveBill_Click);
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.btnClearBillCodeAndOrderNumber);
      this.groupControl1.Controls.Add(this.radioButton2);
      this.groupControl1.Controls.Add(this.radioButton1);
      this.groupControl1.Controls.Add(this.txtTotalNumber);
      this.groupControl1.Controls.Add(this.labelControl7);
      this.groupControl1.Controls.Add(this.txtRemark);
      this.groupControl1.Controls.Add(this.labelControl3);
      this.groupControl1.Controls.Add(this.txtMoney);
      this.groupControl1.Controls.Add(this.lblGoodsType);
      this.groupControl1.Controls.Add(this.lblToPayMent);
      this.groupControl1.Controls.Add(this.lblRemark);
      this.groupControl1.Controls.Add(this.cmbGoodsName);
      this.groupControl1.Location = new System.Drawing.Point(10, 283);
      this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(531, 169);
      this.groupControl1.TabIndex = 216;
      this.groupControl1.Text = "其他";
      // 
      // btnClearBillCodeAndOrderNumber
      // 
      this.btnClearBillCodeAndOrderNumber.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.btnClearBillCodeAndOrderNumber.Appearance.Options.UseForeColor = true;
      this.btnClearBillCodeAndOrderNumber.Location = new System.Drawing.Point(103, 0);
      this.btnClearBillCodeAndOrderNumber.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.btnClearBillCodeAndOrderNumber.Name = "btnClearBillCodeAndOrderNumber";
      this.btnClearBillCodeAndOrderNumber.Size = new System.Drawing.Size(97, 27);
      this.btnClearBillCodeAndOrderNumber.TabIndex = 32;
      this.btnClearBillCodeAndOrderNumber.Text = "清空其他";
      this.btnClearBillCodeAndOrderNumber.Click += new System.EventHandler(this.btnClearOtherInfo_Click);
      // 
      // radioButton2
      // 
      this.radioButton2.AutoSize = true;
      this.radioButton2.Location = new System.Drawing.Point(186, 37);
      this.radioButton2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.Size = new System.Drawing.Size(74, 21);
      this.radioButton2.TabIndex = 33;
      this.radioButton2.Text = "代收货款";
      this.radioButton2.UseVisualStyleBackColor = true;
      // 
      // radioButton1
      // 
      this.radioButton1.AutoSize = true;
      this.radioButton1.Checked = true;
      this.radioButton1.Location = new System.Drawing.Point(92, 37);
      this.radioButton1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.Size = new System.Drawing.Size(74, 21);
      this.radioButton1.TabIndex = 33;
      this.radioButton1.TabStop = true;
      this.radioButton1.Text = "普通订单";
      this.radioButton1.UseVisualStyleBackColor = true;
      // 
      // txtTotalNumber
      // 
      this.txtTotalNumber.EditValue = "";
      this.txtTotalNumber.Location = new System.Drawing.Point(357, 81);
      this.txtTotalNumber.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtTotalNumber.Name = "txtTotalNumber";
      this.txtTotalNumber.Properties.Mask.BeepOnError = true;
      this.txtTotalNumber.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
      this.txtTotalNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtTotalNumber.Properties.MaxLength = 6;
      this.txtTotalNumber.Size = new System.Drawing.Size(163, 20);
      this.txtTotalNumber.TabIndex = 20;
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(291, 82);
      this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(28, 14);
      this.labelControl7.TabIndex = 19;
      this.labelControl7.Text = "数量:";
      // 
      // txtRemark
      // 
      this.txtRemark.Location = new System.Drawing.Point(81, 113);
      this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtRemark.Name = "txtRemark";
      this.txtRemark.Size = new System.Drawing.Size(439, 44);
      this.txtRemark.TabIndex = 18;
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(13, 37);
      this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(52, 14);
      this.labelControl3.TabIndex = 10;
      this.labelControl3.Text = "订单类型:";
      // 
      // txtMoney
      // 
      this.txtMoney.EditValue = "";
      this.txtMoney.Location = new System.Drawing.Point(361, 39);
      this.txtMoney.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtMoney.Name = "txtMoney";
      this.txtMoney.Properties.Mask.BeepOnError = true;
      this.txtMoney.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
      this.txtMoney.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtMoney.Properties.MaxLength = 6;
      this.txtMoney.Size = new System.Drawing.Size(163, 20);
      this.txtMoney.TabIndex = 13;
      // 
      // lblGoodsType
      // 
      this.lblGoodsType.Location = new System.Drawing.Point(37, 84);
      this.lblGoodsType.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblGoodsType.Name = "lblGoodsType";
      this.lblGoodsType.Size = new System.Drawing.Size(28, 14);
      this.lblGoodsType.TabIndex = 6;
      this.lblGoodsType.Text = "品名:";
      // 
      // lblToPayMent
      // 
      this.lblToPayMent.Location = new System.Drawing.Point(294, 40);
      this.lblToPayMent.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblToPayMent.Name = "lblToPayMent";
      this.lblToPayMent.Size = new System.Drawing.Size(28, 14);
      this.lblToPayMent.TabIndex = 12;
      this.lblToPayMent.Text = "金额:";
      // 
      // lblRemark
      // 
      this.lblRemark.Location = new System.Drawing.Point(36, 116);
      this.lblRemark.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblRemark.Name = "lblRemark";
      this.lblRemark.Size = new System.Drawing.Size(28, 14);
      this.lblRemark.TabIndex = 16;
      this.lblRemark.Text = "备注:";
      // 
      // cmbGoodsName
      // 
      this.cmbGoodsName.EditValue = "";
      this.cmbGoodsName.Location = new System.Drawing.Point(85, 78);
      this.cmbGoodsName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.cmbGoodsName.Name = "cmbGoodsName";
      this.cmbGoodsName.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.cmbGoodsName.Properties.Appearance.Options.UseBackColor = true;
      this.cmbGoodsName.Properties.MaxLength = 50;
      this.cmbGoodsName.Size = new System.Drawing.Size(166, 20);
      this.cmbGoodsName.TabIndex = 7;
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
      this.groupReceiveMan.Location = new System.Drawing.Point(10, 51);
      this.groupReceiveMan.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.groupReceiveMan.Name = "groupReceiveMan";
      this.groupReceiveMan.Size = new System.Drawing.Size(531, 220);
      this.groupReceiveMan.TabIndex = 215;
      this.groupReceiveMan.Text = "收件人信息";
      // 
      // simpleButton5
      // 
      this.simpleButton5.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton5.Image")));
      this.simpleButton5.Location = new System.Drawing.Point(383, 0);
      this.simpleButton5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.simpleButton5.Name = "simpleButton5";
      this.simpleButton5.Size = new System.Drawing.Size(114, 27);
      this.simpleButton5.TabIndex = 34;
      this.simpleButton5.Text = "选择地址信息";
      this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
      // 
      // btnReceivePostcode
      // 
      this.btnReceivePostcode.Location = new System.Drawing.Point(77, 175);
      this.btnReceivePostcode.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.btnReceivePostcode.Name = "btnReceivePostcode";
      this.btnReceivePostcode.Size = new System.Drawing.Size(433, 20);
      this.btnReceivePostcode.TabIndex = 19;
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(2, 183);
      this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(52, 14);
      this.labelControl6.TabIndex = 11;
      this.labelControl6.Text = "邮政编码:";
      // 
      // btnClearReceiveMan
      // 
      this.btnClearReceiveMan.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.btnClearReceiveMan.Appearance.Options.UseForeColor = true;
      this.btnClearReceiveMan.Location = new System.Drawing.Point(100, 4);
      this.btnClearReceiveMan.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.btnClearReceiveMan.Name = "btnClearReceiveMan";
      this.btnClearReceiveMan.Size = new System.Drawing.Size(97, 23);
      this.btnClearReceiveMan.TabIndex = 31;
      this.btnClearReceiveMan.Text = "清空收件人";
      this.btnClearReceiveMan.Click += new System.EventHandler(this.btnClearReceiveMan_Click);
      // 
      // txtReceiveCompany
      // 
      this.txtReceiveCompany.Location = new System.Drawing.Point(77, 143);
      this.txtReceiveCompany.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtReceiveCompany.Name = "txtReceiveCompany";
      this.txtReceiveCompany.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.txtReceiveCompany.Properties.Appearance.Options.UseBackColor = true;
      this.txtReceiveCompany.Properties.Mask.BeepOnError = true;
      this.txtReceiveCompany.Properties.MaxLength = 50;
      this.txtReceiveCompany.Properties.NullValuePrompt = "请输入收件人公司";
      this.txtReceiveCompany.Properties.NullValuePromptShowForEmptyValue = true;
      this.txtReceiveCompany.Size = new System.Drawing.Size(433, 20);
      this.txtReceiveCompany.TabIndex = 9;
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(6, 149);
      this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(52, 14);
      this.labelControl2.TabIndex = 8;
      this.labelControl2.Text = "收件单位:";
      // 
      // dgvReceiveArea
      // 
      this.dgvReceiveArea.Location = new System.Drawing.Point(77, 79);
      this.dgvReceiveArea.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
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
      this.dgvReceiveArea.Size = new System.Drawing.Size(433, 20);
      this.dgvReceiveArea.TabIndex = 5;
            this.dgvReceiveArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dgvReceiveArea_EditValueChanging);
      this.dgvReceiveArea.Enter += new System.EventHandler(this.dgvReceiveArea_GotFocus);
      this.dgvReceiveArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputPostcode);
      // 
      // gridView6
      // 
      this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colSimpleSpelling,
            this.colId});
      this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView6.Name = "gridView6";
      this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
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
      this.txtReceiveAddress.Location = new System.Drawing.Point(77, 111);
      this.txtReceiveAddress.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtReceiveAddress.Name = "txtReceiveAddress";
      this.txtReceiveAddress.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
      this.txtReceiveAddress.Properties.Appearance.Options.UseBackColor = true;
      this.txtReceiveAddress.Properties.MaxLength = 100;
      this.txtReceiveAddress.Properties.NullValuePrompt = "请输入详细地址";
      this.txtReceiveAddress.Properties.NullValuePromptShowForEmptyValue = true;
      this.txtReceiveAddress.Size = new System.Drawing.Size(433, 20);
      this.txtReceiveAddress.TabIndex = 7;
      this.txtReceiveAddress.Leave += new System.EventHandler(this.btnSearchAddress_Click);
      // 
      // lblReceiveAddress
      // 
      this.lblReceiveAddress.Location = new System.Drawing.Point(4, 111);
      this.lblReceiveAddress.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblReceiveAddress.Name = "lblReceiveAddress";
      this.lblReceiveAddress.Size = new System.Drawing.Size(52, 14);
      this.lblReceiveAddress.TabIndex = 6;
      this.lblReceiveAddress.Text = "街道地址:";
      // 
      // lblReceiveArea
      // 
      this.lblReceiveArea.Location = new System.Drawing.Point(4, 83);
      this.lblReceiveArea.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblReceiveArea.Name = "lblReceiveArea";
      this.lblReceiveArea.Size = new System.Drawing.Size(52, 14);
      this.lblReceiveArea.TabIndex = 4;
      this.lblReceiveArea.Text = "收件区域:";
      // 
      // txtReceivePhone
      // 
      this.txtReceivePhone.Location = new System.Drawing.Point(347, 39);
      this.txtReceivePhone.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtReceivePhone.Name = "txtReceivePhone";
      this.txtReceivePhone.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
      this.txtReceivePhone.Properties.Appearance.Options.UseBackColor = true;
      this.txtReceivePhone.Properties.Mask.BeepOnError = true;
      this.txtReceivePhone.Properties.MaxLength = 50;
      this.txtReceivePhone.Properties.NullValuePrompt = "手机、座机";
      this.txtReceivePhone.Properties.NullValuePromptShowForEmptyValue = true;
      this.txtReceivePhone.Size = new System.Drawing.Size(163, 20);
      this.txtReceivePhone.TabIndex = 3;
      // 
      // lblReceivePhone
      // 
      this.lblReceivePhone.Location = new System.Drawing.Point(273, 43);
      this.lblReceivePhone.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblReceivePhone.Name = "lblReceivePhone";
      this.lblReceivePhone.Size = new System.Drawing.Size(52, 14);
      this.lblReceivePhone.TabIndex = 2;
      this.lblReceivePhone.Text = "收件电话:";
      // 
      // txtReceiveMan
      // 
      this.txtReceiveMan.Location = new System.Drawing.Point(77, 39);
      this.txtReceiveMan.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.txtReceiveMan.Name = "txtReceiveMan";
      this.txtReceiveMan.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
      this.txtReceiveMan.Properties.Appearance.Options.UseBackColor = true;
      this.txtReceiveMan.Properties.MaxLength = 50;
      this.txtReceiveMan.Properties.NullValuePrompt = "请输入收件人姓名";
      this.txtReceiveMan.Properties.NullValuePromptShowForEmptyValue = true;
      this.txtReceiveMan.Size = new System.Drawing.Size(163, 20);
      this.txtReceiveMan.TabIndex = 1;
      // 
      // lblReceiveMan
      // 
      this.lblReceiveMan.Location = new System.Drawing.Point(18, 43);
      this.lblReceiveMan.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.lblReceiveMan.Name = "lblReceiveMan";
      this.lblReceiveMan.Size = new System.Drawing.Size(40, 14);
      this.lblReceiveMan.TabIndex = 0;
      this.lblReceiveMan.Text = "收件人:";
      // 
      // lbstors
      // 
      this.lbstors.AutoSize = true;
      this.lbstors.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbstors.ForeColor = System.Drawing.Color.Red;
      this.lbstors.Location = new System.Drawing.Point(364, 13);
      this.lbstors.Name = "lbstors";
      this.lbstors.Size = new System.Drawing.Size(140, 17);
      this.lbstors.TabIndex = 214;
      this.lbstors.Text = "注意：请先维护店铺信息";
      this.lbstors.Visible = false;
      // 
      // comboBoxEdit4
      // 
      this.comboBoxEdit4.EditValue = "";
      this.comboBoxEdit4.Location = new System.Drawing.Point(91, 13);
      this.comboBoxEdit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.comboBoxEdit4.Name = "comboBoxEdit4";
      this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit4.Size = new System.Drawing.Size(259, 20);
      this.comboBoxEdit4.TabIndex = 213;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(7, 17);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(68, 17);
      this.label1.TabIndex = 212;
      this.label1.Text = "选择店铺：";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(-91, -6);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(68, 17);
      this.label2.TabIndex = 211;
      this.label2.Text = "选择店铺：";
      // 
      // FrmNewOnLineOrderPrintEditData
      // 
      this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(548, 501);
      this.Controls.Add(this.SBColse);
      this.Controls.Add(this.btnSaveBill);
      this.Controls.Add(this.groupControl1);
      this.Controls.Add(this.groupReceiveMan);
      this.Controls.Add(this.lbstors);
      this.Controls.Add(this.comboBoxEdit4);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmNewOnLineOrderPrintEditData";
      this.Text = "待打印订单编辑";
      this.Load += new System.EventHandler(this.QueryOrderInfo);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMoney.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsName.Properties)).EndInit();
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
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
