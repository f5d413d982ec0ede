using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 淘宝订单详细(FrmTBOrderInfo 中)：订单、收件人、寄件人、运单与金额，只读
    /// </summary>
    public class TBOrderInfo : XtraUserControl
    {
        public TBOrderInfo(DrarelorTBOrderPrintBillEntity order)
        {
            var text = new MemoEdit { Dock = DockStyle.Fill, Name = "txtOrderInfo" };
            text.Properties.ReadOnly = true;
            text.Text = string.Join("\r\n", new[]
            {
                "订单号：" + order.ORDER_NUMBER + "    买家：" + order.NICKNAME,
                "订单状态：" + order.ORDER_STATUS + "    下单时间：" + order.ORDER_DATE + "    付款时间：" + order.PAY_DATE,
                "收件人：" + order.RECEIVE_MAN + " " + order.RECEIVE_PHONE + " " + order.RECEIVER_MOBILE,
                "收件地址：" + order.RECEIVE_PROVINCE + order.RECEIVE_CITY + order.RECEIVE_COUNTY + order.RECEIVE_ADDRESS,
                "寄件人：" + order.SEND_MAN + " " + order.SEND_PHONE,
                "寄件地址：" + order.SEND_PROVINCE + order.SEND_CITY + order.SEND_COUNTY + order.SEND_ADDRESS,
                "快递：" + order.EXPRESS_NAME + "    运单号：" + order.BILLCODE + "    大头笔：" + order.BIG_PEN,
                "实付：" + order.PAYMENT + "    邮费：" + order.POST_FEE + "    打印状态：" + order.PRINT_STATUS,
                "备注：" + order.REMARK
            });
            Controls.Add(text);
        }
    }
}
