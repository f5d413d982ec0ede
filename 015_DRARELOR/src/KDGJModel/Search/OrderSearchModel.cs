/*
 * Carries the criteria for one order-list query on top of TBSerachBase: an int status and a string
 * order status, a search type, an array of order or waybill numbers, an order time range held as
 * strings, template, recipient and carrier filters, and page size and index. All checks come from
 * DataAnnotations attributes and take effect only when a validator or model binder reads them. The
 * one piece of logic is the static getOderStatus, which needs no instance and turns a Chinese
 * trade-status label into a Taobao trade status constant.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 获取订单列表模型
    /// </summary>
    public class OrderSearchModel: TBSerachBase
    {
            /// <summary>
            /// 获取订单列表模型构造函数
            /// </summary>
            public OrderSearchModel()
            {
            }

        /// <summary>
        /// 订单状态  1未打印2已打印未发货3已打印已发货	
        /// </summary>
        [Display(Name = "订单状态 1未打印2已打印未发货3已打印已发货\tN")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "需要订单状态 1未打印2已打印未发货3已打印已发货\tN")]
        public int Status { get; set; }

            /// <summary>
            /// 查询类型(0按条件查询1按订单号查询2按运单号查询)
            /// </summary>
            [Display(Name = "查询类型(0按条件查询1按订单号查询2按运单号查询)")]
            [DataType(DataType.Text)]
            public int SearchType { get; set; }

            /// <summary>
            /// 运单号/订单号
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "运单号/订单号")]
            public object[] MailNo { get; set; }

            /// <summary>
            /// 下单起始时间
            /// </summary>
            [Required(ErrorMessage = "需要下单开始时间")]
            [DataType(DataType.Text)]
            [Display(Name = "下单开始时间")]
            public string StartTime { get; set; }

            /// <summary>
            /// 下单结束时间
            /// </summary>
            [Required(ErrorMessage = "需要下单结束时间")]
            [DataType(DataType.Text)]
            [Display(Name = "下单结束时间")]
            public string EndTime { get; set; }

            /// <summary>
            /// 模板类型(电子面单，普通面单)
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "模板类型(电子面单，普通面单)")]
            public string TemplateType { get; set; }

            /// <summary>
            /// 收件人名称
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "收件人名称")]
            public string RecName { get; set; }

            /// <summary>
            /// 收件人电话
            /// </summary>
            [Display(Name = "收件人电话")]
            [DataType(DataType.Text)]
            public string RecPhone { get; set; }

            /// <summary>
            /// 物流公司
            /// </summary>
            [Display(Name = "物流公司")]
            [DataType(DataType.Text)]
            public string SendCompany { get; set; }

            /// <summary>
            /// 每页显示多少数据
            /// </summary>
            [Display(Name = "每页显示多少数据")]
            [DataType(DataType.Text)]
            public int PageSize { get; set; }

            /// <summary>
            /// 当前页数
            /// </summary>
            [Display(Name = "当前页数")]
            [DataType(DataType.Text)]
            public int PageIndex { get; set; }

            /// <summary>
            /// 订单状态
            /// </summary>
            [Display(Name = "订单状态")]
            [DataType(DataType.Text)]
            [Required(ErrorMessage = "")]
            public string OrderStatus { get; set; }

            /// <summary>
            /// 客户登录名
            /// </summary>
            [Required(ErrorMessage = "客户登录用户名不能为空")]
            public string UserNick { get; set; }


            /// <summary>
            /// 把订单的状态转化为淘宝的状态
            /// </summary>
            /// <param name="ORDER_STATUS"></param>
            /// <returns></returns>
            public static string getOderStatus(string ORDER_STATUS)
            {
                // Each case is an exact, case-sensitive ordinal match on the whole label, so extra
                // spaces or a different wording fall through to default, and a null argument also
                // reaches default because no case matches null.
                switch (ORDER_STATUS)
                {
                    // A buyer-paid order is one waiting for the seller to ship, so 买家已付款 returns
                    // WAIT_SELLER_SEND_GOODS.
                    case "买家已付款":
                        {
                            return "WAIT_SELLER_SEND_GOODS";
                        }
                    // Partial shipment has its own constant, kept apart from the fully shipped
                    // case below.
                    case "卖家部分发货":
                        {
                            return "SELLER_CONSIGNED_PART";
                        }
                    // Once the seller has shipped, the result is the state of waiting for the
                    // buyer to confirm receipt, not a shipped constant.
                    case "卖家已发货":
                        {
                            return "WAIT_BUYER_CONFIRM_GOODS";
                        }
                    // A completed trade maps to TRADE_FINISHED.
                    case "交易成功":
                        {
                            return "TRADE_FINISHED";
                        }
                    // The two closing labels map to two different constants: an automatic close
                    // gives TRADE_CLOSED, while 主动关闭 below gives TRADE_CLOSED_BY_TAOBAO, so the
                    // two kinds of close stay distinguishable.
                    case "交易自动关闭":
                        {
                            return "TRADE_CLOSED";
                        }
                    case "主动关闭":
                        {
                            return "TRADE_CLOSED_BY_TAOBAO";
                        }
                    // Any unlisted label lands here and yields an empty string rather than an
                    // exception, so an empty result is the only sign that no mapping was found.
                    default:
                        {
                            return "";
                        }
                }
            }
    }
}
