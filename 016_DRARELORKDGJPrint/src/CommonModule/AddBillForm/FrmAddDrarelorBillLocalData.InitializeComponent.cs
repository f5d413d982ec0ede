using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 本地录单窗体的控件布局(代码所用的各控件)
    /// </summary>
    partial class FrmAddDrarelorBillLocalData
    {
        /// <summary>
        /// 未选店铺时的提示
        /// </summary>
        private LabelControl lblShopTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblShop = new System.Windows.Forms.Label();
            this.cmbShop = new ComboBoxEdit();
            this.lblShopTitle = new LabelControl();
            this.lblShopTip = new LabelControl();
            this.groupReceiveMan = new GroupControl();
            this.lblReceiveMan = new LabelControl();
            this.txtReceiveMan = new TextEdit();
            this.lblReceivePhone = new LabelControl();
            this.txtReceivePhone = new TextEdit();
            this.lblReceiveArea = new LabelControl();
            this.dgvReceiveArea = new GridLookUpEdit();
            this.gridViewReceiveArea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblReceiveAddress = new LabelControl();
            this.txtReceiveAddress = new TextEdit();
            this.lblReceiveCompany = new LabelControl();
            this.txtReceiveCompany = new TextEdit();
            this.lblReceivePostcode = new LabelControl();
            this.btnReceivePostcode = new ButtonEdit();
            this.btnReceiveMan = new SimpleButton();
            this.btnClearReceiveMan = new SimpleButton();
            this.btnAction = new SimpleButton();
            this.groupBill = new GroupControl();
            this.lblGoodsName = new LabelControl();
            this.cmbGoodsName = new ComboBoxEdit();
            this.lblTotalNumber = new LabelControl();
            this.txtTotalNumber = new TextEdit();
            this.lblPayType = new System.Windows.Forms.Label();
            this.rdoPayType0 = new RadioButton();
            this.rdoPayType1 = new RadioButton();
            this.rdoPayType3 = new RadioButton();
            this.rdoPayType4 = new RadioButton();
            this.lblMoney = new LabelControl();
            this.txtMoney = new TextEdit();
            this.lblRemark = new LabelControl();
            this.txtRemark = new MemoEdit();
            this.btnClearBillCodeAndOrderNumber = new SimpleButton();
            this.btnSaveBill = new SimpleButton();
            this.SBColse = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.groupReceiveMan.SuspendLayout();
            this.groupBill.SuspendLayout();
            this.SuspendLayout();
            // 
            // 店铺
            // 
            this.lblShop.Location = new Point(12, 15);
            this.lblShop.AutoSize = true;
            this.lblShop.Text = "店铺：";
            this.cmbShop.Location = new Point(70, 12);
            this.cmbShop.Size = new Size(220, 21);
            this.lblShopTitle.Location = new Point(300, 15);
            this.lblShopTitle.Text = "本地订单";
            this.lblShopTip.Location = new Point(370, 15);
            this.lblShopTip.Text = "请选择店铺";
            this.lblShopTip.ForeColor = Color.Red;
            this.lblShopTip.Visible = false;
            // 
            // groupReceiveMan 收件人信息
            // 
            this.groupReceiveMan.Text = "收件人信息";
            this.groupReceiveMan.Location = new Point(12, 42);
            this.groupReceiveMan.Size = new Size(496, 170);
            this.groupReceiveMan.Controls.Add(this.lblReceiveMan);
            this.groupReceiveMan.Controls.Add(this.txtReceiveMan);
            this.groupReceiveMan.Controls.Add(this.lblReceivePhone);
            this.groupReceiveMan.Controls.Add(this.txtReceivePhone);
            this.groupReceiveMan.Controls.Add(this.lblReceiveArea);
            this.groupReceiveMan.Controls.Add(this.dgvReceiveArea);
            this.groupReceiveMan.Controls.Add(this.lblReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.txtReceiveAddress);
            this.groupReceiveMan.Controls.Add(this.lblReceiveCompany);
            this.groupReceiveMan.Controls.Add(this.txtReceiveCompany);
            this.groupReceiveMan.Controls.Add(this.lblReceivePostcode);
            this.groupReceiveMan.Controls.Add(this.btnReceivePostcode);
            this.groupReceiveMan.Controls.Add(this.btnReceiveMan);
            this.groupReceiveMan.Controls.Add(this.btnClearReceiveMan);
            this.groupReceiveMan.Controls.Add(this.btnAction);
            this.lblReceiveMan.Location = new Point(10, 30);
            this.lblReceiveMan.Text = "姓名：";
            this.txtReceiveMan.Name = "txtReceiveMan";
            this.txtReceiveMan.Location = new Point(70, 27);
            this.txtReceiveMan.Size = new Size(150, 21);
            this.lblReceivePhone.Location = new Point(232, 30);
            this.lblReceivePhone.Text = "电话：";
            this.txtReceivePhone.Name = "txtReceivePhone";
            this.txtReceivePhone.Location = new Point(280, 27);
            this.txtReceivePhone.Size = new Size(200, 21);
            this.txtReceivePhone.KeyPress += new KeyPressEventHandler(this.txtPhone_KeyPress);
            this.lblReceiveArea.Location = new Point(10, 58);
            this.lblReceiveArea.Text = "省市区：";
            this.dgvReceiveArea.Name = "dgvReceiveArea";
            this.dgvReceiveArea.Location = new Point(70, 55);
            this.dgvReceiveArea.Size = new Size(410, 21);
            this.dgvReceiveArea.Properties.NullText = "";
            this.dgvReceiveArea.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.dgvReceiveArea.Properties.View = this.gridViewReceiveArea;
            this.dgvReceiveArea.Leave += new System.EventHandler(this.dgvReceiveArea_Leave);
            this.gridViewReceiveArea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3 });
            this.gridViewReceiveArea.OptionsView.ShowGroupPanel = false;
            this.gridColumn1.Caption = "区域名称";
            this.gridColumn1.FieldName = "FullName";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 260;
            this.gridColumn2.Caption = "区县简拼";
            this.gridColumn2.FieldName = "SimpleSpelling";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn3.Caption = "Id";
            this.gridColumn3.FieldName = "Id";
            this.lblReceiveAddress.Location = new Point(10, 86);
            this.lblReceiveAddress.Text = "详细地址：";
            this.txtReceiveAddress.Name = "txtReceiveAddress";
            this.txtReceiveAddress.Location = new Point(70, 83);
            this.txtReceiveAddress.Size = new Size(410, 21);
            this.txtReceiveAddress.Leave += new System.EventHandler(this.txtReceiveAddress_Leave);
            this.lblReceiveCompany.Location = new Point(10, 114);
            this.lblReceiveCompany.Text = "公司：";
            this.txtReceiveCompany.Location = new Point(70, 111);
            this.txtReceiveCompany.Size = new Size(150, 21);
            this.lblReceivePostcode.Location = new Point(232, 114);
            this.lblReceivePostcode.Text = "邮编：";
            this.btnReceivePostcode.Location = new Point(280, 111);
            this.btnReceivePostcode.Size = new Size(200, 21);
            this.btnReceiveMan.Location = new Point(70, 139);
            this.btnReceiveMan.Size = new Size(100, 23);
            this.btnReceiveMan.Text = "选择收件人";
            this.btnReceiveMan.Click += new System.EventHandler(this.DrarelorOnlineSendMan_Click);
            this.btnAction.Location = new Point(176, 139);
            this.btnAction.Size = new Size(100, 23);
            this.btnAction.Text = "智能识别地址";
            this.btnAction.Click += new System.EventHandler(this.btnRecognitionAddress_Click);
            this.btnClearReceiveMan.Location = new Point(282, 139);
            this.btnClearReceiveMan.Size = new Size(100, 23);
            this.btnClearReceiveMan.Text = "清空收件人";
            this.btnClearReceiveMan.Click += new System.EventHandler(this.clearReceive_Click);
            // 
            // groupBill 其他信息
            // 
            this.groupBill.Text = "其他信息";
            this.groupBill.Location = new Point(12, 218);
            this.groupBill.Size = new Size(496, 178);
            this.groupBill.Controls.Add(this.lblGoodsName);
            this.groupBill.Controls.Add(this.cmbGoodsName);
            this.groupBill.Controls.Add(this.lblTotalNumber);
            this.groupBill.Controls.Add(this.txtTotalNumber);
            this.groupBill.Controls.Add(this.lblPayType);
            this.groupBill.Controls.Add(this.rdoPayType0);
            this.groupBill.Controls.Add(this.rdoPayType1);
            this.groupBill.Controls.Add(this.rdoPayType3);
            this.groupBill.Controls.Add(this.rdoPayType4);
            this.groupBill.Controls.Add(this.lblMoney);
            this.groupBill.Controls.Add(this.txtMoney);
            this.groupBill.Controls.Add(this.lblRemark);
            this.groupBill.Controls.Add(this.txtRemark);
            this.groupBill.Controls.Add(this.btnClearBillCodeAndOrderNumber);
            this.lblGoodsName.Location = new Point(10, 30);
            this.lblGoodsName.Text = "品名：";
            this.cmbGoodsName.Location = new Point(70, 27);
            this.cmbGoodsName.Size = new Size(150, 21);
            this.cmbGoodsName.Properties.Items.AddRange(new object[] { "物品", "文件", "衣服", "食品" });
            this.lblTotalNumber.Location = new Point(232, 30);
            this.lblTotalNumber.Text = "数量：";
            this.txtTotalNumber.Location = new Point(280, 27);
            this.txtTotalNumber.Size = new Size(200, 21);
            this.lblPayType.Location = new Point(10, 58);
            this.lblPayType.AutoSize = true;
            this.lblPayType.Text = "付款方式：";
            this.rdoPayType0.Location = new Point(80, 55);
            this.rdoPayType0.Size = new Size(70, 20);
            this.rdoPayType0.Text = "普通";
            this.rdoPayType0.Checked = true;
            this.rdoPayType1.Location = new Point(155, 55);
            this.rdoPayType1.Size = new Size(70, 20);
            this.rdoPayType1.Text = "代收";
            this.rdoPayType3.Location = new Point(230, 55);
            this.rdoPayType3.Size = new Size(70, 20);
            this.rdoPayType3.Text = "到付";
            this.rdoPayType4.Location = new Point(305, 55);
            this.rdoPayType4.Size = new Size(90, 20);
            this.rdoPayType4.Text = "到付+代收";
            this.lblMoney.Location = new Point(10, 86);
            this.lblMoney.Text = "金额：";
            this.txtMoney.Location = new Point(70, 83);
            this.txtMoney.Size = new Size(150, 21);
            this.lblRemark.Location = new Point(10, 114);
            this.lblRemark.Text = "备注：";
            this.txtRemark.Location = new Point(70, 111);
            this.txtRemark.Size = new Size(410, 34);
            this.btnClearBillCodeAndOrderNumber.Location = new Point(70, 150);
            this.btnClearBillCodeAndOrderNumber.Size = new Size(100, 23);
            this.btnClearBillCodeAndOrderNumber.Text = "清空其他信息";
            this.btnClearBillCodeAndOrderNumber.Click += new System.EventHandler(this.clearother_Click);
            // 
            // 保存 / 保存并关闭 / 打印
            // 
            this.btnSaveBill.Location = new Point(150, 406);
            this.btnSaveBill.Size = new Size(100, 28);
            this.btnSaveBill.Text = "保存";
            this.btnSaveBill.Click += new System.EventHandler(this.OnDrarelorOutlineSaveData_Click);
            this.SBColse.Location = new Point(260, 406);
            this.SBColse.Size = new Size(100, 28);
            this.SBColse.Text = "保存并关闭";
            this.SBColse.Click += new System.EventHandler(this.validate_Click);
            this.simpleButton1.Location = new Point(370, 406);
            this.simpleButton1.Size = new Size(100, 28);
            this.simpleButton1.Text = "打印";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // FrmAddDrarelorBillLocalData
            // 
            this.ClientSize = new Size(520, 446);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.lblShopTitle);
            this.Controls.Add(this.lblShopTip);
            this.Controls.Add(this.groupReceiveMan);
            this.Controls.Add(this.groupBill);
            this.Controls.Add(this.btnSaveBill);
            this.Controls.Add(this.SBColse);
            this.Controls.Add(this.simpleButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddDrarelorBillLocalData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增";
            this.Load += new System.EventHandler(this.FrmAddDrarelorBillLocalData_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmAddressBill_FormClosing);
            this.groupReceiveMan.ResumeLayout(false);
            this.groupBill.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
