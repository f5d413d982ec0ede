using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 在线面单编辑控件(FrmEditDRARELORBillData 用)：寄件人、收件人、货物与运费尺寸，
    /// 保存时更新订单打印表(DRARELOR_ORDER_PRINT_BILL)中 PrintBillId 那一条。
    /// </summary>
    public class MyEnterDRARELORBillEditControl : XtraUserControl
    {
        private readonly DrarelorOrderPrintBillManager _manager = new DrarelorOrderPrintBillManager();

        /// <summary>
        /// 正在编辑的订单面单主键
        /// </summary>
        public string PrintBillId { get; set; }

        public TextEdit txtSendMan = new TextEdit();
        public TextEdit txtSendPhone = new TextEdit();
        public TextEdit txtSendCompany = new TextEdit();
        public TextEdit txtSendAddress = new TextEdit();
        public GridLookUpEdit dgvSendArea = new GridLookUpEdit();
        public ButtonEdit btnSendPostcode = new ButtonEdit();
        public TextEdit txtReceiveMan = new TextEdit();
        public TextEdit txtReceivePhone = new TextEdit();
        public TextEdit txtReceiveCompany = new TextEdit();
        public TextEdit txtReceiveAddress = new TextEdit();
        public GridLookUpEdit dgvReceiveArea = new GridLookUpEdit();
        public ButtonEdit btnReceivePostcode = new ButtonEdit();
        public ComboBoxEdit cmbGoodsName = new ComboBoxEdit();
        public TextEdit txtTotalNumber = new TextEdit();
        public TextEdit txtGoodsWeight = new TextEdit();
        public TextEdit txtTranFee = new TextEdit();
        public TextEdit txtLength = new TextEdit();
        public TextEdit txtWidth = new TextEdit();
        public TextEdit txtHeight = new TextEdit();
        public TextEdit txtSendSite = new TextEdit();
        public SimpleButton btnSaveBill = new SimpleButton();

        public MyEnterDRARELORBillEditControl()
        {
            AddInput("寄件人:", txtSendMan, 10, 12);
            AddInput("寄件电话:", txtSendPhone, 10, 42);
            AddInput("寄件单位:", txtSendCompany, 10, 72);
            AddInput("寄件区域:", dgvSendArea, 10, 102);
            AddInput("街道地址:", txtSendAddress, 10, 132);
            AddInput("邮政编码:", btnSendPostcode, 10, 162);
            AddInput("收件人:", txtReceiveMan, 420, 12);
            AddInput("收件电话:", txtReceivePhone, 420, 42);
            AddInput("收件单位:", txtReceiveCompany, 420, 72);
            AddInput("收件区域:", dgvReceiveArea, 420, 102);
            AddInput("街道地址:", txtReceiveAddress, 420, 132);
            AddInput("邮政编码:", btnReceivePostcode, 420, 162);
            AddInput("品名:", cmbGoodsName, 10, 202);
            AddInput("数量:", txtTotalNumber, 420, 202);
            AddInput("重量:", txtGoodsWeight, 10, 232);
            AddInput("运费:", txtTranFee, 420, 232);
            AddInput("长:", txtLength, 10, 262);
            AddInput("宽:", txtWidth, 420, 262);
            AddInput("高:", txtHeight, 10, 292);
            AddInput("发件网点:", txtSendSite, 420, 292);
            btnSaveBill.Text = "保存";
            btnSaveBill.Location = new Point(360, 330);
            btnSaveBill.Size = new Size(105, 33);
            btnSaveBill.Click += new EventHandler(btnSaveBill_Click);
            Controls.Add(btnSaveBill);
            Size = new Size(837, 435);
            Load += new EventHandler(MyEnterDRARELORBillEditControl_Load);
        }

        private void AddInput(string caption, Control input, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(x, y + 3);
            input.Location = new Point(x + 70, y);
            input.Size = new Size(300, 20);
            Controls.Add(label);
            Controls.Add(input);
        }

        private void MyEnterDRARELORBillEditControl_Load(object sender, EventArgs e)
        {
            DataTable areaTable = AreaBiz.GetArea(true);
            if (areaTable.Rows.Count > 0)
            {
                DGVAreaHelp.BindArea(dgvSendArea, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                DGVAreaHelp.BindArea(dgvReceiveArea, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
            }
        }

        /// <summary>
        /// 保存修改：区域按 省-市-区 拆开
        /// </summary>
        private void btnSaveBill_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(PrintBillId))
            {
                return;
            }
            DrarelorOrderPrintBillEntity entity = _manager.GetObject(PrintBillId);
            entity.SendMan = txtSendMan.Text.Trim();
            entity.SendPhone = txtSendPhone.Text.Trim();
            entity.SendCompany = txtSendCompany.Text.Trim();
            entity.SendAddress = txtSendAddress.Text.Trim();
            entity.SendPostcode = btnSendPostcode.Text.Trim();
            string[] sendArea = dgvSendArea.Text.Split('-');
            if (sendArea.Length == 3)
            {
                entity.SendProvince = sendArea[0];
                entity.SendCity = sendArea[1];
                entity.SendCounty = sendArea[2];
            }
            entity.ReceiveMan = txtReceiveMan.Text.Trim();
            entity.ReceivePhone = txtReceivePhone.Text.Trim();
            entity.ReceiveCompany = txtReceiveCompany.Text.Trim();
            entity.ReceiveAddress = txtReceiveAddress.Text.Trim();
            entity.ReceivePostcode = btnReceivePostcode.Text.Trim();
            string[] receiveArea = dgvReceiveArea.Text.Split('-');
            if (receiveArea.Length == 3)
            {
                entity.ReceiveProvince = receiveArea[0];
                entity.ReceiveCity = receiveArea[1];
                entity.ReceiveCounty = receiveArea[2];
            }
            entity.GoodsName = cmbGoodsName.Text.Trim();
            entity.TotalNumber = txtTotalNumber.Text.Trim();
            entity.Weight = txtGoodsWeight.Text.Trim();
            entity.TranFee = txtTranFee.Text.Trim();
            entity.Length = txtLength.Text.Trim();
            entity.Width = txtWidth.Text.Trim();
            entity.Height = txtHeight.Text.Trim();
            entity.SendSite = txtSendSite.Text.Trim();
            _manager.Update(entity);
            XtraMessageBox.Show("修改成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
