// Designer code for the controls of frmOrderView that its .Designer.cs lacks: written from the controls frmOrderView.cs
// names, laid out plainly (query row, order, sender, receiver and service fields, buttons), the package grid below;
// InitializeComponent calls it.
using System.Drawing;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    partial class frmOrderView
    {
        private TextEdit txtBillCode;
        private RadioGroup rgSearchType;
        private SimpleButton simpleButton1;
        private System.Windows.Forms.ComboBox cmbShop;
        private ComboBoxEdit cmbSource;
        private ComboBoxEdit cmbOrderState;
        private ComboBoxEdit cmbBusinessType;
        private ComboBoxEdit cmbKind;
        private ComboBoxEdit cmbPayType;
        private ComboBoxEdit cmbTransportType;
        private ComboBoxEdit cmbFunctionType;
        private ComboBoxEdit cmbInvoiceTitle;
        private ComboBoxEdit cmbInvoiceType;
        private TextEdit txtKDCode;
        private TextEdit txtShippNo;
        private TextEdit txtSendName;
        private TextEdit txtSendTel;
        private TextEdit txtSenderProvince;
        private TextEdit txtSenderCity;
        private TextEdit txtSenderCounty;
        private TextEdit txtSendDistrict;
        private TextEdit txtAddress;
        private TextEdit txtReceiverName;
        private TextEdit txtReceiverTel;
        private TextEdit txtReceiverProvince;
        private TextEdit txtReceiverCity;
        private TextEdit txtReceiverCounty;
        private TextEdit txtReceiverAddress;
        private TextEdit txtDecValue;
        private TextEdit txtCodValue;
        private TextEdit txtGoodsWeight;
        private TextEdit txtWeight;
        private TextEdit txtTemperatureZone;
        private TextEdit txtKDYJNo;
        private TextEdit txtPickupCode;
        private TextEdit txtAbbreviationPen;
        private TextEdit txtCOMPrintNum;
        private TextEdit txtSeci;
        private TextEdit txtRemark;
        private CheckEdit checkElectronFace;
        private SimpleButton btnEdit;
        private SimpleButton btnPrint;
        private SimpleButton btnSave;
        private SimpleButton btnClose;

        private void InitializeOrderFields()
        {
            this.txtBillCode = new TextEdit();
            this.rgSearchType = new RadioGroup();
            this.simpleButton1 = new SimpleButton();
            this.cmbShop = new System.Windows.Forms.ComboBox();
            this.cmbSource = new ComboBoxEdit();
            this.cmbOrderState = new ComboBoxEdit();
            this.cmbBusinessType = new ComboBoxEdit();
            this.cmbKind = new ComboBoxEdit();
            this.cmbPayType = new ComboBoxEdit();
            this.cmbTransportType = new ComboBoxEdit();
            this.cmbFunctionType = new ComboBoxEdit();
            this.cmbInvoiceTitle = new ComboBoxEdit();
            this.cmbInvoiceType = new ComboBoxEdit();
            this.txtKDCode = new TextEdit();
            this.txtShippNo = new TextEdit();
            this.txtSendName = new TextEdit();
            this.txtSendTel = new TextEdit();
            this.txtSenderProvince = new TextEdit();
            this.txtSenderCity = new TextEdit();
            this.txtSenderCounty = new TextEdit();
            this.txtSendDistrict = new TextEdit();
            this.txtAddress = new TextEdit();
            this.txtReceiverName = new TextEdit();
            this.txtReceiverTel = new TextEdit();
            this.txtReceiverProvince = new TextEdit();
            this.txtReceiverCity = new TextEdit();
            this.txtReceiverCounty = new TextEdit();
            this.txtReceiverAddress = new TextEdit();
            this.txtDecValue = new TextEdit();
            this.txtCodValue = new TextEdit();
            this.txtGoodsWeight = new TextEdit();
            this.txtWeight = new TextEdit();
            this.txtTemperatureZone = new TextEdit();
            this.txtKDYJNo = new TextEdit();
            this.txtPickupCode = new TextEdit();
            this.txtAbbreviationPen = new TextEdit();
            this.txtCOMPrintNum = new TextEdit();
            this.txtSeci = new TextEdit();
            this.txtRemark = new TextEdit();
            this.checkElectronFace = new CheckEdit();
            this.btnEdit = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.btnClose = new SimpleButton();
            // 
            // query row: 单号, search type, 查询
            // 
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Location = new Point(60, 30);
            this.txtBillCode.Size = new Size(180, 20);
            this.rgSearchType.Name = "rgSearchType";
            this.rgSearchType.Location = new Point(250, 26);
            this.rgSearchType.Size = new Size(260, 26);
            this.rgSearchType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "全部"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "订单号"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "运单号")});
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Location = new Point(520, 28);
            this.simpleButton1.Size = new Size(75, 23);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            AddLabel("单号:", 10, 33);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.rgSearchType);
            this.Controls.Add(this.simpleButton1);
            // 
            // fields, three to a row
            // 
            this.cmbFunctionType.Properties.Items.AddRange(new object[] { "无", "置于指定地点", "多证件", "有机", "贵重" });
            string[] captions = {
                "店铺:", "来源:", "订单状态:",
                "业务类型:", "快递类型:", "付款方式:",
                "运输方式:", "特殊服务:", "保价:",
                "声明类型:", "快递单号:", "运单号:",
                "寄件人:", "寄件电话:", "寄件省:",
                "寄件市:", "寄件区县:", "寄件大头笔:",
                "寄件地址:", "收件人:", "收件电话:",
                "收件省:", "收件市:", "收件区县:",
                "收件地址:", "声明价值:", "代收金额:",
                "货物重量:", "重量:", "温层:",
                "通知号码:", "提货码:", "大头笔:",
                "打印份数:", "货物信息:", "备注:" };
            System.Windows.Forms.Control[] edits = {
                this.cmbShop, this.cmbSource, this.cmbOrderState,
                this.cmbBusinessType, this.cmbKind, this.cmbPayType,
                this.cmbTransportType, this.cmbFunctionType, this.cmbInvoiceTitle,
                this.cmbInvoiceType, this.txtKDCode, this.txtShippNo,
                this.txtSendName, this.txtSendTel, this.txtSenderProvince,
                this.txtSenderCity, this.txtSenderCounty, this.txtSendDistrict,
                this.txtAddress, this.txtReceiverName, this.txtReceiverTel,
                this.txtReceiverProvince, this.txtReceiverCity, this.txtReceiverCounty,
                this.txtReceiverAddress, this.txtDecValue, this.txtCodValue,
                this.txtGoodsWeight, this.txtWeight, this.txtTemperatureZone,
                this.txtKDYJNo, this.txtPickupCode, this.txtAbbreviationPen,
                this.txtCOMPrintNum, this.txtSeci, this.txtRemark };
            string[] names = {
                "cmbShop", "cmbSource", "cmbOrderState", "cmbBusinessType", "cmbKind", "cmbPayType",
                "cmbTransportType", "cmbFunctionType", "cmbInvoiceTitle", "cmbInvoiceType", "txtKDCode", "txtShippNo",
                "txtSendName", "txtSendTel", "txtSenderProvince", "txtSenderCity", "txtSenderCounty", "txtSendDistrict",
                "txtAddress", "txtReceiverName", "txtReceiverTel", "txtReceiverProvince", "txtReceiverCity", "txtReceiverCounty",
                "txtReceiverAddress", "txtDecValue", "txtCodValue", "txtGoodsWeight", "txtWeight", "txtTemperatureZone",
                "txtKDYJNo", "txtPickupCode", "txtAbbreviationPen", "txtCOMPrintNum", "txtSeci", "txtRemark" };
            for (int i = 0; i < edits.Length; i++)
            {
                int x = 10 + (i % 3) * 180;
                int y = 65 + (i / 3) * 28;
                AddLabel(captions[i], x, y + 3);
                edits[i].Name = names[i];
                edits[i].Location = new Point(x + 70, y);
                edits[i].Size = new Size(105, 20);
                this.Controls.Add(edits[i]);
            }
            // 
            // checkElectronFace, buttons
            // 
            this.checkElectronFace.Name = "checkElectronFace";
            this.checkElectronFace.Properties.Caption = "电子面单";
            this.checkElectronFace.Location = new Point(10, 405);
            this.checkElectronFace.Size = new Size(120, 20);
            this.checkElectronFace.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            this.Controls.Add(this.checkElectronFace);
            SimpleButton[] buttons = { this.btnEdit, this.btnPrint, this.btnSave, this.btnClose };
            string[] buttonTexts = { "修改", "打印", "保存", "关闭" };
            string[] buttonNames = { "btnEdit", "btnPrint", "btnSave", "btnClose" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = buttonNames[i];
                buttons[i].Text = buttonTexts[i];
                buttons[i].Location = new Point(330 + i * 85, 590);
                buttons[i].Size = new Size(75, 23);
                this.Controls.Add(buttons[i]);
            }
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // the package grid below the fields
            // 
            this.gridControl1.Location = new Point(10, 435);
            this.gridControl1.Size = new Size(540, 145);
            this.Text = "订单查看";
        }

        private void AddLabel(string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            label.Location = new Point(x, y);
            this.Controls.Add(label);
        }
    }
}
