/*
 * Carries what is needed to mark one order as printed or sent: a status code, store id and order
 * code, all required, plus an optional waybill number, template type, express company name and
 * big-pen text. Every check comes from DataAnnotations attributes, so it runs only when a
 * validator or model binder reads them. OrderStatus is a plain string, so nothing in the type
 * limits it to the three listed codes.
 */
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// Unlike the two search models beside it, this class has no base class, so it carries no
    /// TBSerachBase members.
    /// </summary>
    public class OrderPrintOrSendModel
    {    

            /// <summary>
            /// (自)订单状态  1未打印2已打印未发货3已打印已发货	
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "(自)订单状态 1未打印2已打印未发货3已打印已发货")]
            [Required(ErrorMessage = "需要(自)订单状态 1未打印2已打印未发货3已打印已发货")]
            public string OrderStatus { get; set; }

            /// <summary>
            /// 店铺Id
            /// </summary>
            [Required(ErrorMessage = "需要店铺Id")]
            [DataType(DataType.Text)]
            [Display(Name = "店铺Id")]
            public string StoreId { get; set; }

            /// <summary>
            /// 订单号
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "订单号")]
            [Required(ErrorMessage = "需要订单号")]
            public string OrderCode { get; set; }

            /// <summary>
            /// 运单编号
            /// </summary>
            [Display(Name = "运单编号")]
            [DataType(DataType.Text)]
            public string BillCode { get; set; }

            /// <summary>
            /// 模板类型
            /// </summary>
            [Display(Name = "模板类型")]
            [DataType(DataType.Text)]
            public string TemplateType { get; set; }

            /// <summary>
            /// 物流名称
            /// </summary>
            [Display(Name = "物流名称")]
            [DataType(DataType.Text)]
            public string ExpressName { get; set; }

            /// <summary>
            /// 大头笔
            /// </summary>
            [Display(Name = "大头笔")]
            [DataType(DataType.Text)]
            public string BigPen { get; set; }

            /// <summary>
            /// Sets nothing, so each property starts as null until it is bound or assigned.
            /// </summary>
            public OrderPrintOrSendModel()
            {

            }
    }
}
