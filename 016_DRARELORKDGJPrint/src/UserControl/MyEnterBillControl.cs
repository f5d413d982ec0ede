using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 电子面单录单控件(中通普通/代收电子面单录单窗体用)：录单控件 MyEnterDRARELORBillControl
    /// 加上电子面单的几项(代收货款、重量、大头笔、订单号、运单号、发件日期、获取单号)。
    /// 保存、保存并打印(取电子面单号并打印)沿用录单控件。
    /// </summary>
    public class MyEnterBillControl : MyEnterDRARELORBillControl
    {
        public TextEdit txtGoodsPayment;
        public TextEdit txtGoodsWeight;
        public TextEdit txtBigPen;
        public TextEdit txtOrderNumber;
        public TextEdit txtBillCode;
        public TextEdit txtSendDate;
        public SimpleButton btnGetDrarelorElecBill;
        private GroupControl groupElecBill;

        public MyEnterBillControl()
        {
            this.groupElecBill = new GroupControl();
            this.groupElecBill.Text = "电子面单";
            this.groupElecBill.Location = new Point(6, 373);
            this.groupElecBill.Size = new Size(814, 90);
            this.txtGoodsPayment = AddField("代收货款:", 10, 28);
            this.txtGoodsWeight = AddField("重量:", 170, 28);
            this.txtBigPen = AddField("大头笔:", 330, 28);
            this.txtSendDate = AddField("发件日期:", 490, 28);
            this.txtOrderNumber = AddField("订单号:", 10, 58);
            this.txtBillCode = AddField("运单号:", 170, 58);
            this.txtGoodsPayment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGoodsPayment.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,2})?";
            this.txtGoodsWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGoodsWeight.Properties.Mask.EditMask = "[0-9]+(\\.[0-9]{1,3})?";
            this.btnGetDrarelorElecBill = new SimpleButton();
            this.btnGetDrarelorElecBill.Text = "获取单号";
            this.btnGetDrarelorElecBill.Location = new Point(330, 55);
            this.btnGetDrarelorElecBill.Size = new Size(90, 26);
            // 电子面单号由"保存并打印"向服务器申请：获取单号即走该流程
            this.btnGetDrarelorElecBill.Click += (s, e) => this.simpleButton6.PerformClick();
            this.groupElecBill.Controls.Add(this.btnGetDrarelorElecBill);
            this.Controls.Add(this.groupElecBill);
            this.Size = new Size(829, 470);
        }

        private TextEdit AddField(string caption, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(x, y + 3);
            TextEdit edit = new TextEdit();
            edit.Location = new Point(x + 58, y);
            edit.Size = new Size(90, 20);
            this.groupElecBill.Controls.Add(label);
            this.groupElecBill.Controls.Add(edit);
            return edit;
        }

        /// <summary>
        /// 录单控件的面单加上电子面单的几项
        /// </summary>
        protected override DrarelorPrintBillEntity GetPrintBillEntity()
        {
            DrarelorPrintBillEntity entity = base.GetPrintBillEntity();
            if (entity == null)
            {
                return null;
            }
            decimal goodsPayment;
            entity.GOODS_PAYMENT = decimal.TryParse(this.txtGoodsPayment.Text.Trim(), out goodsPayment) ? goodsPayment : 0m;
            entity.Weight = this.txtGoodsWeight.Text.Trim();
            entity.BigPen = this.txtBigPen.Text.Trim();
            entity.BillCode = this.txtBillCode.Text.Trim();
            entity.SendDate = this.txtSendDate.Text.Trim();
            if (!string.IsNullOrEmpty(this.txtOrderNumber.Text.Trim()))
            {
                entity.OrderNumber = this.txtOrderNumber.Text.Trim();
            }
            return entity;
        }
    }
}
