using System.Collections.Generic;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 淘宝订单打印对象
    /// 默认打印模板包含物料（名称、数量、SKU）
    /// </summary>
    public class DrarelorTBOrderPrintBillEntity
    {
        /// <summary>
        /// 大头笔
        /// </summary>
        public string BIG_PEN { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string NICKNAME { get; set; }
        /// <summary>
        /// 收件人
        /// </summary>
        public string RECEIVE_MAN { get; set; }
        /// <summary>
        /// 收件人电话
        /// </summary>
        public string RECEIVE_PHONE { get; set; }
        /// <summary>
        /// 收件人省
        /// </summary>
        public string RECEIVE_PROVINCE { get; set; }
        /// <summary>
        /// 收件人市
        /// </summary>
        public string RECEIVE_CITY { get; set; }
        /// <summary>
        /// 收件人区
        /// </summary>
        public string RECEIVE_COUNTY { get; set; }
        /// <summary>
        /// 收货人地址
        /// </summary>
        public string RECEIVE_ADDRESS { get; set; }
        /// <summary>
        /// 寄件人
        /// </summary>
        public string SEND_MAN { get; set; }
        /// <summary>
        /// 寄件人电话
        /// </summary>
        public string SEND_PHONE { get; set; }
        /// <summary>
        /// 寄件人省
        /// </summary>
        public string SEND_PROVINCE { get; set; }
        /// <summary>
        /// 寄件人市
        /// </summary>
        public string SEND_CITY { get; set; }
        /// <summary>
        /// 寄件人区
        /// </summary>
        public string SEND_COUNTY { get; set; }
        /// <summary>
        /// 寄件人地址
        /// </summary>
        public string SEND_ADDRESS { get; set; }
        /// <summary>
        /// 下单日期
        /// </summary>
        public string ORDER_DATE { get; set; }
        /// <summary>
        /// 付款日期
        /// </summary>
        public string PAY_DATE { get; set; }
        /// <summary>
        /// 发货日期
        /// </summary>
        public string SEND_DATE { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string ORDER_NUMBER { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string BILLCODE { get; set; }
        /// <summary>
        /// 快递公司ID
        /// </summary>
        public string EXPRESS_ID { get; set; }
        /// <summary>
        /// 快递公司名称
        /// </summary>
        public string EXPRESS_NAME { get; set; }
        /// <summary>
        /// 打印状态
        /// </summary>
        public string PRINT_STATUS { get; set; }
        /// <summary>
        /// 订单状态
        /// WAIT_BUYER_CONFIRM_GOODS：等待买家确认收货
        /// WAIT_SELLER_SEND_GOODS：等待卖家发货
        /// TRADE_CLOSED：交易关闭
        /// TRADE_CLOSED_BY_TAOBAO：淘宝关闭交易
        /// TRADE_FINISHED：交易成功
        /// </summary>
        public string ORDER_STATUS { get; set; }
        /// <summary>
        /// 付款方式
        /// 在线支付：ONLINE
        /// 货到付款：COD
        /// </summary>
        public string PAYMENT { get; set; }
        /// <summary>
        /// 邮费
        /// </summary>
        public string POST_FEE { get; set; }
        /// <summary>
        /// 收货人手机号
        /// </summary>
        public string RECEIVER_MOBILE { get; set; }
       
        /// <summary>
        /// 模板类型
        /// </summary>
        public string DRARELOR_TEMPLATE_TYPE { get; set; }
        /// <summary>
        /// 模板路径
        /// </summary>
        public string TEMPLATEPATH { get; set; }

        /// <summary>
        /// 订单中的物料信息
        /// </summary>
        public List<DrarelorTBOrderShopInfoEntity> SHOPINFOS { get; set; }
        /// <summary>
        /// 订单状态
        /// WAIT_BUYER_CONFIRM_GOODS：等待买家确认收货
        /// WAIT_SELLER_SEND_GOODS：等待卖家发货
        /// TRADE_CLOSED：交易关闭
        /// TRADE_CLOSED_BY_TAOBAO：淘宝关闭交易
        /// TRADE_FINISHED：交易成功
        /// SELLER_CONSIGNED_PART：卖家部分发货
        /// </summary>
        public string getOderStatusName()
        {
            // Unknown, null or empty status codes fall through to the default branch and return
            // this empty string, so callers get "" rather than null or an exception.
            string num=string.Empty;
            // A string switch compares ordinally and case-sensitively, so the code must match the
            // listed constants exactly; a lower-case or padded value falls back to the empty
            // label.
            switch (ORDER_STATUS)
            {
                // The labels describe what has already happened rather than what is awaited:
                // waiting for the buyer to confirm means the seller has shipped.
                case "WAIT_BUYER_CONFIRM_GOODS":
                    num = "卖家已发货";
                    break;
                // Likewise, waiting for the seller to ship means the buyer has already paid.
                case "WAIT_SELLER_SEND_GOODS":
                    num ="买家已付款";
                    break;
                // Only this code maps to the "closed automatically" label; the
                // TRADE_CLOSED_BY_TAOBAO code below gets a separate "closed actively" label, so
                // the two stay distinguishable when printed.
                case "TRADE_CLOSED":
                    num ="交易自动关闭";
                    break;
                case "TRADE_CLOSED_BY_TAOBAO":
                    num ="主动关闭";
                    break;
                case "TRADE_FINISHED":
                    num ="交易成功";
                    break;
                // This code is not in the list on the ORDER_STATUS property, only in this method's
                // comment; add any new status here as well as there, or it prints as an empty
                // label.
                case "SELLER_CONSIGNED_PART":
                    num = "卖家部分发货";
                    break;
               default:
                    break;
            }
            // The result is recomputed from ORDER_STATUS on every call, so changing the status
            // changes the label with no cached value to refresh.
            return num;
        }


    }
}
